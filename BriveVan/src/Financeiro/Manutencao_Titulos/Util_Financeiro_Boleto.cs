/*
 * Generates boletos (bank payment slips) for receivable titles in Account_ToReceive, chosen by a
 * SQL WHERE fragment. The public overloads build that fragment from a list of tore_id values, a
 * single tore_id, a raw string or a list of fiou_id values, and all of them feed the private batch
 * overload. The batch overload loads the matching rows over one connection. For rows that already
 * carry an encoded barcode it stamps the second-copy time, and it passes the other rows one at a
 * time to the per-title overload. The per-title overload checks the payment type, settles the
 * collection account and hands the title to a bank-specific class chosen by bank code. Failures
 * come back as returned Exception values rather than being thrown, and the first one ends the
 * batch; the account chosen for a title is handed back by ref and cached per site so later titles
 * of the same site reuse it.
 */
namespace BriveVan.Financeiro.Manutencao_Titulos
{
    using CALTARIX;
    using CALTARIX.Exceptions;
    using CALTARIX.Extensions;
    using BriveVan.Componentes.CALTARIXFormularios;
    using BriveVan.Negocios.Financeiro.Boleto;
    using BriveVan.Objetos.Interop;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using static BriveVan.Util;
    using static BriveVan.Util.Sessao;

    /// <summary>
    /// Stateless helper; every call opens its own connection, so nothing is shared between calls.
    /// </summary>
    internal static class Util_Financeiro_Boleto
    {
        private const string cntMsg_Print_Boleto = "O boleto não foi gerado por um dos motivos abaixo:\r\n\r\n- Este título não possui tipo de pagamento que permite geração de boletos\r\n\r\n- Não existe nenhuma conta configurada para a emissão dos boletos\r\n\r\n- O processo de impressão foi cancelado pelo usuário.";

        /// <summary>
        /// Joins the keys into an IN clause, for example ["5","7"] gives "tore_id IN (5,7)"; each
        /// key is copied into the SQL text as given.
        /// </summary>
        public static Exception Gerar_Boleto(List<string> chaves_tore_id, string sForcar_Bacc_Pkey)
        {
            string where_tore = "tore_id IN (";
            for (int i = 0; i < chaves_tore_id.Count; i++)
            {
                where_tore += chaves_tore_id[i];
                if (i < chaves_tore_id.Count - 1)
                    where_tore += ",";
            }
            where_tore += ")";

            return Gerar_Boleto(where_tore, sForcar_Bacc_Pkey);
        }

        /// <summary>
        /// For 42 this builds "tore_id = 42".
        /// </summary>
        public static Exception Gerar_Boleto(int tore_id, string sForcar_Bacc_Pkey)
        {
            return Gerar_Boleto("tore_id = " + tore_id, sForcar_Bacc_Pkey);
        }

        /// <summary>
        /// Strict mode: a settled title or a site with no collection account ends the batch with a
        /// message instead of being skipped.
        /// </summary>
        public static Exception Gerar_Boleto(string where_tore, string sForcar_Bacc_Pkey)
        {
            return _Gerar_Boleto(where_tore, sForcar_Bacc_Pkey, false);
        }

        /// <summary>
        /// A null or empty list returns null, which callers read as success with nothing generated.
        /// </summary>
        public static Exception Gerar_Boleto_Notas(List<int> chaves_fiou_id, bool bCarimbar_2a_Via = true)
        {
            if (chaves_fiou_id == null || chaves_fiou_id.Count == 0)
                return null;

            StringBuilder where_tore = new StringBuilder();
            // Keeps only titles of the given fiscal documents that use a payment type with bank
            // collection enabled, are not the new title of a renegotiation, and still have a
            // positive net value.
            where_tore.Append("tore_fiou_fkey IN (SELECT fiou_pkey FROM Fiscal_Document_Out WHERE fiou_id IN (");
            where_tore.Append(string.Join(",", chaves_fiou_id));
            where_tore.Append("))");
            where_tore.Append(" AND tore_acpa_fkey IN (SELECT acpa_pkey FROM Account_Payment_Type WHERE acpa_cobr_bancaria = 1)");
            where_tore.Append(" AND tore_pkey NOT IN (SELECT rere_new__tore_fkey FROM Account_ToReceive_Renegotiation)");
            where_tore.Append(" AND ISNULL(tore_valu_liqu, 0) > 0");

            // No forced account, and lenient mode, so sites without a configured account are
            // skipped quietly.
            return _Gerar_Boleto(where_tore.ToString(), string.Empty, true, bCarimbar_2a_Via);
        }

        /// <summary>
        /// Batch driver; returns null on success or the first failure, and stops at that failure,
        /// leaving earlier titles already processed.
        /// </summary>
        private static Exception _Gerar_Boleto(string where_tore, string sForcar_Bacc_Pkey, bool bIgnorar_Filial_Sem_Conta, bool bCarimbar_2a_Via = true)
        {
            Exception exFalha = null;
            ConexaoSqlClient objConexao = null;
            try
            {
                // One connection serves the whole batch, including the calls into the per-title
                // overload, and is closed in the finally block.
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT");
                sb.AppendLine("    tore_id,");
                sb.AppendLine("    tore_pkey,");
                sb.AppendLine("    tore_site,");
                sb.AppendLine("    tore_docu_numb,");
                sb.AppendLine("    ISNULL(tore_valu_liqu, 0) AS tore_valu_liqu,");
                sb.AppendLine("    tore_boleto_bacc_fkey,");
                sb.AppendLine("    tore_boleto_barras_codificado");
                sb.AppendLine("FROM Account_ToReceive");
                sb.AppendLine($"WHERE {where_tore}");
                // Due date order decides which stored account seeds each site's cache and the
                // order in which titles are generated or prompted.
                sb.AppendLine("ORDER BY tore_orig_due__date, tore_pkey");
                DataSet ds = objConexao.Carregar_DataSet(sb.ToString());

                // Maps a trimmed site to an account key; the first pass takes the first non-blank
                // stored account per site in query order, and later entries for that site are
                // ignored.
                Dictionary<string, string> banco_conta = new Dictionary<string, string>();
                foreach (DataRow row_tore in ds.Tables[0].Rows)
                {
                    string filial = row_tore["tore_site"].ToString().Trim();
                    string bacc_pkey = row_tore["tore_boleto_bacc_fkey"].ToString().Trim();
                    if (!bacc_pkey.IsNullOrWhiteSpace() && !banco_conta.ContainsKey(filial))
                    {
                        banco_conta[filial] = bacc_pkey;
                    }
                }

                // Sites found to have no account for boleto emission, so the lookup procedure runs
                // at most once per site in a batch.
                HashSet<string> ignorar_filial = new HashSet<string>();

                foreach (DataRow row_tore in ds.Tables[0].Rows)
                {
                    string tore_site = row_tore["tore_site"].ToString().Trim();

                    // A stored encoded barcode means the boleto already exists: it is not
                    // regenerated, and at most the second-copy time is stamped.
                    if (!row_tore["tore_boleto_barras_codificado"].ToString().IsNullOrWhiteSpace())
                    {
                        // carimba momento da 2a via
                        if (bCarimbar_2a_Via)
                            objConexao.Executar_Sql($"UPDATE Account_ToReceive SET tore_boleto_2a_via_datetime = GETDATE() WHERE tore_id = {row_tore["tore_id"]}");
                    }
                    else
                    {
                        // A zero or negative net value is skipped in lenient mode; in strict mode
                        // it ends the whole batch with a message naming the document number.
                        if (Convert.ToDecimal(row_tore["tore_valu_liqu"]) <= 0)
                        {
                            if (bIgnorar_Filial_Sem_Conta)
                                continue;

                            return new MensagemInformativa_Exception($"O título {row_tore["tore_docu_numb"].ToString().Trim()} já está quitado: não há boleto a emitir.");
                        }

                        string bacc_pkey;
                        // Account order of precedence: forced key, then the site's cached key,
                        // otherwise empty, which makes the per-title overload use the title's
                        // stored account or look one up and possibly prompt.
                        if (!sForcar_Bacc_Pkey.IsNullOrWhiteSpace())
                            bacc_pkey = sForcar_Bacc_Pkey.Trim();
                        else if (!banco_conta.TryGetValue(tore_site, out bacc_pkey))
                            bacc_pkey = string.Empty;

                        // Only in lenient mode, and only when no account is known from any source,
                        // is the site checked for configured accounts before generating.
                        if (bIgnorar_Filial_Sem_Conta && bacc_pkey.IsNullOrWhiteSpace() && row_tore["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
                        {
                            if (ignorar_filial.Contains(tore_site))
                            {
                                continue;
                            }

                            Stored_Procedure sp1 = new Stored_Procedure("sp_Util_Financeiro_Boleto_Gerar_Boleto_Pegar_Dados_CNAB");
                            sp1.Adicionar_Parametro("@tore_site", SqlDbType.Char, tore_site, false);
                            objConexao.Carregar_Stored_Procedure(sp1);
                            // A site with no accounts is remembered, and its titles are skipped
                            // without error instead of returning the message the per-title
                            // overload would give.
                            if (sp1.Retorno_DataSet.Tables[0].Rows.Count == 0)
                            {
                                ignorar_filial.Add(tore_site);
                                continue;
                            }
                        }

                        // bacc_pkey goes in as a suggestion and comes back holding the account
                        // actually used for this title.
                        exFalha = _Gerar_Boleto(objConexao, row_tore["tore_pkey"].ToString(), Convert.ToInt32(row_tore["tore_id"]), ref bacc_pkey);
                        if (exFalha != null)
                            return exFalha;

                        // Caching the account used means later titles of the same site will not
                        // prompt again, even if the first one was only picked in the dialog.
                        if (!bacc_pkey.IsNullOrWhiteSpace())
                            banco_conta[tore_site] = bacc_pkey.Trim();
                    }
                }
            }
            catch(Exception e)
            {
                // Errors are returned, not thrown; the finally block still closes the connection.
                return e;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Null means every selected title was stamped, skipped or generated without a reported
            // failure.
            return null;
        }

        /// <summary>
        /// Per-title step; it needs an open connection from the caller and returns null or the bank
        /// class's result on success, or an informative exception when the title, payment type or
        /// account does not allow a boleto.
        /// </summary>
        private static Exception _Gerar_Boleto(ConexaoSqlClient objConexao, string tore_pkey, int tore_id, ref string sRET_Bacc_Pkey)
        {
            string bank_code;

            // Supported bank codes; the dispatch below picks bank classes by index into this list,
            // so its order must stay as it is.
            List<string> lstCodigos_Bradesco = new List<string>();
            lstCodigos_Bradesco.Add("033"); // SANTANDER
            lstCodigos_Bradesco.Add("001"); // BB
            lstCodigos_Bradesco.Add("237"); // BRADESCO
            lstCodigos_Bradesco.Add("341"); // ITAU
            lstCodigos_Bradesco.Add("104"); // CAIXA
            lstCodigos_Bradesco.Add("756"); // SICOOB
            lstCodigos_Bradesco.Add("748"); // SICREDI
            lstCodigos_Bradesco.Add("707"); // DAYCOVAL
            lstCodigos_Bradesco.Add("637"); // SOFISA
            lstCodigos_Bradesco.Add("077"); // INTER

            // ------------------------------------
            // valida Tipo de Pagamento
            // ------------------------------------
            Stored_Procedure proc = new Stored_Procedure("sp_Util_Financeiro_Boleto_Gerar_Boleto_Pegar_Dados_Titulo");
            // Loads the title row, including its site, payment type flag, stored account and bank
            // code.
            proc.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, tore_pkey, false);
            objConexao.Carregar_Stored_Procedure(proc);
            if (proc.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                return new MensagemInformativa_Exception("Título não encontrado. Tore_Pkey: " + tore_pkey);
            }
            DataRow dr = proc.Retorno_DataSet.Tables[0].Rows[0];

            // The title needs a payment type, and that type must have bank collection enabled.
            if (dr["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(dr["acpa_cobr_bancaria"]))
            {
                return new MensagemInformativa_Exception("O Título não possui tipo de pagamento configurado para Cobrança Bancária.");
            }

            // With no stored account, the caller's suggestion is used; without that, the site's
            // configured accounts are queried.
            if (dr["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace())
            {
                // Nao possui a chave da conta de cobranca entao verifica se passou pela funcao
                if (sRET_Bacc_Pkey.IsNullOrWhiteSpace())
                {
                    // ------------------------------------
                    // consulta conta corrente para cobranca
                    // ------------------------------------
                    proc = new Stored_Procedure("sp_Util_Financeiro_Boleto_Gerar_Boleto_Pegar_Dados_CNAB");
                    proc.Adicionar_Parametro("@tore_site", SqlDbType.Char, dr["tore_site"].ToString(), false);
                    objConexao.Carregar_Stored_Procedure(proc);
                    // Exactly one account is taken without asking; with two or more the user picks
                    // one, and none ends with a message.
                    if (proc.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {

                        // se tem mais de uma conta para emissao de boleto, exibe lista e
                        // verifica qual será a conta padão que irá ser utilizada na geracao do boleto
                        if (proc.Retorno_DataSet.Tables[0].Rows.Count == 1)
                        {
                            sRET_Bacc_Pkey = proc.Retorno_DataSet.Tables[0].Rows[0]["bacc_pkey"].ToString();
                            bank_code = proc.Retorno_DataSet.Tables[0].Rows[0]["bank_code"].ToString();
                        }
                        else
                        {
                            List<Dicionario> lstContas = new List<Dicionario>();
                            foreach (DataRow dr_conta in proc.Retorno_DataSet.Tables[0].Rows)
                            {
                                // Each choice shows the account code and bank description, and its
                                // key is the account's primary key.
                                lstContas.Add(new Dicionario(dr_conta["bacc_pkey"].ToString(), $"{dr_conta["bacc_code"]} - {dr_conta["bank_desc"]}"));
                            }

                            CALTARIXFormularios objJanelas = new CALTARIXFormularios();
                            // Trabalho.Descansar is called before the modal dialog and
                            // Trabalho.Iniciar(true) right after it, bracketing the time spent
                            // waiting for the user.
                            Trabalho.Descansar();
                            bool retorno = objJanelas.CALTARIX_Exibir_Janela_ComboBoxEdit("Conta Corrente vinculada à cobrança", $"Selecione a conta corrente vinculada à cobrança da filial {dr["tore_site"].ToString().Trim()}. Somente contas configuradas para emissão de boletos estarão disponíveis.", true, lstContas, out Dicionario sel_account, true);
                            Trabalho.Iniciar(true);
                            if (retorno)
                            {
                                sRET_Bacc_Pkey = sel_account.Chave;
                                // The key is put into the SQL with single quotes doubled, so it
                                // stays a string literal.
                                bank_code = objConexao.Pegar_Campo($"SELECT bank_code FROM bank_account inner join bank on bacc_bank_fkey = bank_pkey WHERE bacc_pkey = '{sRET_Bacc_Pkey.Replace("'", "''")}'").ToString();
                            }
                            else
                            {
                                // Cancelling the choice returns a message; in a batch this ends
                                // the remaining titles too.
                                return new MensagemInformativa_Exception($"O processo de cobrança foi cancelado e não haverá emissão de boletos. Para emiti-los novamente, detalhe cada um dos títulos desejados e acione a opção de impressão de boleto.");
                            }
                        }
                    }
                    else
                    {
                        return new MensagemInformativa_Exception("Nenhuma conta está configurada para emissão de boletos.");
                    }
                }
                else
                {
                    // A caller-supplied key still needs its bank code, read from bank_account
                    // joined to bank.
                    bank_code = objConexao.Pegar_Campo($"SELECT bank_code FROM bank_account inner join bank on bacc_bank_fkey = bank_pkey WHERE bacc_pkey = '{sRET_Bacc_Pkey.Replace("'", "''")}'").ToString();
                }
            }
            else
            {
                // An account stored on the title wins over any caller suggestion; its bank code is
                // kept only if it is in the list above, otherwise bank_code is null.
                sRET_Bacc_Pkey = dr["tore_boleto_bacc_fkey"].ToString().Trim();
                bank_code = lstCodigos_Bradesco.FirstOrDefault(b => b == dr["bank_code"].ToString());
            }
            // Trimmed so the key cached by the batch matches keys read from other rows.
            sRET_Bacc_Pkey = sRET_Bacc_Pkey.Trim();

            bool bExe_Antigo = false;
            if (bank_code == lstCodigos_Bradesco[0])
                bExe_Antigo = false;
            else if (bank_code == lstCodigos_Bradesco[1])
                bExe_Antigo = false;
            else if (bank_code == lstCodigos_Bradesco[2])
                bExe_Antigo = false;
            else if (bank_code == lstCodigos_Bradesco[3])
                bExe_Antigo = false;
            else if (bank_code == lstCodigos_Bradesco[4])
                bExe_Antigo = false;
            else if (bank_code == lstCodigos_Bradesco[5])
                bExe_Antigo = false;
            else if (bank_code == lstCodigos_Bradesco[6])
                bExe_Antigo = false;
            else if (bank_code == lstCodigos_Bradesco[7])
                bExe_Antigo = false;
            else if (bank_code == lstCodigos_Bradesco[8])
                bExe_Antigo = false;
            else if (bank_code == lstCodigos_Bradesco[9])
                bExe_Antigo = false;

            if (bExe_Antigo)
            {
                clsInterop_Mensagem objMensagem_VALNOTRA;
                Exception ex = LegacyRunner.Gerar_Boleto_Via_VALNOTRA(tore_pkey, bank_code, sRET_Bacc_Pkey, out objMensagem_VALNOTRA);
                if (ex != null)
                    return ex;

                if (objMensagem_VALNOTRA.Retorno_Nome == "ERRO")
                {
                    return new Exception(objMensagem_VALNOTRA.Retorno_Valor);
                }
                else if (objMensagem_VALNOTRA.Retorno_Nome != "OK")
                {
                    return new MensagemInformativa_Exception(cntMsg_Print_Boleto);
                }
            }
            else
            {
                // itau
                if (bank_code == lstCodigos_Bradesco[3])
                    return new Itau(Sessao_Atual.ID, Logon.String_Conexao).Preencher_Boleto(tore_id, sRET_Bacc_Pkey);

                // bradesco
                if (bank_code == lstCodigos_Bradesco[2])
                    return new Bradesco(Sessao_Atual.ID, Logon.String_Conexao).Preencher_Boleto(tore_id, sRET_Bacc_Pkey);

                // bb
                if (bank_code == lstCodigos_Bradesco[1])
                    return new BB(Sessao_Atual.ID, Logon.String_Conexao).Preencher_Boleto(tore_id, sRET_Bacc_Pkey);

                // santander
                if (bank_code == lstCodigos_Bradesco[0])
                    return new Santander(Sessao_Atual.ID, Logon.String_Conexao).Preencher_Boleto(tore_id, sRET_Bacc_Pkey);

                // sicoob
                if (bank_code == lstCodigos_Bradesco[5])
                    return new Sicoob(Sessao_Atual.ID, Logon.String_Conexao).Preencher_Boleto(tore_id, sRET_Bacc_Pkey);

                // daycoval
                if (bank_code == lstCodigos_Bradesco[7])
                    return new Daycoval(Sessao_Atual.ID, Logon.String_Conexao).Preencher_Boleto(tore_id, sRET_Bacc_Pkey);

                // caixa
                if (bank_code == lstCodigos_Bradesco[4])
                    return new Caixa(Sessao_Atual.ID, Logon.String_Conexao).Preencher_Boleto(tore_id, sRET_Bacc_Pkey);

                //sicredi
                if (bank_code == lstCodigos_Bradesco[6])
                    return new Sicredi(Sessao_Atual.ID, Logon.String_Conexao).Preencher_Boleto(tore_id, sRET_Bacc_Pkey);

                //sofisa
                if (bank_code == lstCodigos_Bradesco[8])
                    return new Sofisa(Sessao_Atual.ID, Logon.String_Conexao).Preencher_Boleto(tore_id, sRET_Bacc_Pkey);

                //inter
                if (bank_code == lstCodigos_Bradesco[9])
                    return new Inter(Sessao_Atual.ID, Logon.String_Conexao).Preencher_Boleto(tore_id, sRET_Bacc_Pkey);
            }

            // Reached when the bank code, including a null one, matches no entry above: no boleto
            // is produced and null is returned like a success.
            return null;
        }
    }
}
