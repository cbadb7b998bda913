/*
 * Generates bank slip barcodes for receivable titles in Account_ToReceive that do not have one
 * yet. The public overloads turn a key list or a single id into a SQL filter and share one
 * connection and one bank account key across all matching rows. For each title, the private worker
 * checks the payment type and picks the bank account: the title's own account, the only configured
 * account, or one chosen by the user. It then calls the legacy runner for the twelve accepted bank
 * codes. The main overload returns failures as an Exception, and null means no title failed.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Objetos.Interop;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace BriveVan.Financeiro.Manutencao_Titulos {
    internal static class Util_Financeiro_Boleto_Novo {
        #region Constantes
        /// <summary>
        /// Returned when the legacy reply is neither OK nor ERRO.
        /// </summary>
        private const string cntMsg_Print_Boleto = "O boleto não foi gerado por um dos motivos abaixo:\r\n\r\n"
                                                + "- Este título não possui tipo de pagamento que permite geração de boletos\r\n\r\n"
                                                + "- Não existe nenhuma conta configurada para a emissão dos boletos\r\n\r\n"
                                                + "- O processo de impressão foi cancelado pelo usuário.";
        #endregion



        #region Métodos públicos
        /// <summary>
        /// Gera boleto para uma lista de chaves em Account_ToReceive
        /// </summary>
        public static Exception Gerar_Boleto(List<string> chaves_tore_id, string sForcar_Bacc_Pkey) {
            // Builds an IN list of quoted keys, doubling single quotes and turning null entries
            // into empty strings; keys 10 and O'X give tore_id IN ('10','O''X'). An empty list
            // gives tore_id IN (), and whatever the query raises on that is returned by the catch
            // of the main overload.
            string where_tore = "tore_id IN (";
            for (int i = 0; i < chaves_tore_id.Count; i++) {
                where_tore += "'" + (chaves_tore_id[i] ?? string.Empty).Replace("'", "''") + "'";

                if (i < chaves_tore_id.Count - 1)
                    where_tore += ",";
            }
            where_tore += ")";


            return Gerar_Boleto(where_tore, sForcar_Bacc_Pkey);
        }


        /// <summary>
        /// Realiza a geração e/ou impressão do boleto do título.
        /// </summary>
        public static Exception Gerar_Boleto(int tore_id, string sForcar_Bacc_Pkey) {
            // For id 42 the filter is tore_id = 42; an int needs no quoting.
            string where_tore = string.Format("tore_id = {0}", tore_id);

            return Gerar_Boleto(where_tore, sForcar_Bacc_Pkey);
        }


        /// <summary>
        /// Realiza a geração e/ou impressão do boleto do título.
        /// </summary>
        public static Exception Gerar_Boleto(string where_tore, string sForcar_Bacc_Pkey) {
            // ------------------
            // Declarações
            Exception _EX = null;
            // Declared outside try so that finally can close it after an early return or an
            // exception.
            ConexaoSqlClient objConexao = null;


            // Passed by ref to every _Gerar_Boleto call in the loop. Once a title fixes an
            // account, whether chosen, the only configured one, or the title's own, later titles
            // without an account reuse it, so the user is asked at most once per batch.
            string sRetorno_Bacc_Pkey = string.Empty;


            try {
                // ------------------
                // Instanciamentos
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);


                // ------------------
                // Inicialização
                // Recupera os títulos a serem gerados boleto
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.AppendLine("SELECT");
                sbSQL.AppendLine("    tore_pkey,");
                sbSQL.AppendLine("    tore_boleto_barras_codificado");
                sbSQL.AppendLine("FROM Account_ToReceive");
                // where_tore is appended exactly as given, so callers of this overload must pass a
                // complete condition.
                sbSQL.AppendLine("WHERE " + where_tore);

                DataSet objData = objConexao.Carregar_DataSet(sbSQL.ToString());


                // Titles whose encoded barcode is already filled are skipped, so running again
                // over the same filter only processes the remaining titles.
                foreach (DataRow dr in objData.Tables[0].Rows) {
                    if (dr["tore_boleto_barras_codificado"].ToString().IsNullOrWhiteSpace()) {
                        _EX = _Gerar_Boleto(objConexao, dr["tore_pkey"].ToString(), ref sRetorno_Bacc_Pkey);

                        // The loop stops at the first failing title; titles handled before it are
                        // not revisited.
                        if (_EX != null)
                            return _EX;
                    }
                }
            }
            catch (Exception ex) {
                // Connection errors, query errors and anything thrown inside _Gerar_Boleto are
                // returned here instead of propagating.
                return ex;
            }
            finally {
                // Runs on every exit path, including the early return inside the loop.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Also reached when the filter matches no rows.
            return null;
        }
        #endregion
        #region Métodos privados
        /// <summary>
        /// Realiza a geração e/ou impressão do boleto do título.
        /// </summary>
        private static Exception _Gerar_Boleto(ConexaoSqlClient objConexao, string tore_pkey, ref string sRET_Bacc_Pkey) {
            // ------------------
            // Inicialização
            string sRetorno_crt_code;
            // Accepted bank codes; the if chain further down tests the same twelve values.
            List<string> crt_code_exportar_online = new List<string>();
            crt_code_exportar_online.Add("033");
            crt_code_exportar_online.Add("001");
            crt_code_exportar_online.Add("356");
            crt_code_exportar_online.Add("237");
            crt_code_exportar_online.Add("409");
            crt_code_exportar_online.Add("341");
            crt_code_exportar_online.Add("399");
            crt_code_exportar_online.Add("104");
            crt_code_exportar_online.Add("756");
            crt_code_exportar_online.Add("748");
            crt_code_exportar_online.Add("707");
            crt_code_exportar_online.Add("637");


            // ------------------
            // Verifica se o tipo de pagamento permite cobrança Bancária
            Stored_Procedure objSP = new Stored_Procedure("sp_Util_Financeiro_Boleto_Gerar_Boleto_Pegar_Dados_Titulo");
            // Reads the title's payment type fields, slip account, bank code and site, all taken
            // from the first row below.
            objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, tore_pkey, false);
            objConexao.Carregar_Stored_Procedure(objSP);


            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return new MensagemInformativa_Exception("Título não encontrado. Tore_Pkey: " + tore_pkey);


            DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];


            // A blank payment type returns before the conversion runs. Otherwise
            // acpa_cobr_bancaria must convert to true, and a failed conversion reaches the
            // caller's catch.
            if (dr["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(dr["acpa_cobr_bancaria"]))
                return new MensagemInformativa_Exception("O Título não possui tipo de pagamento configurado para Cobrança Bancária.");


            // ------------------
            // Se o título já possui um boleto, deve utilizar a mesma Conta Corrente para regerar o código de barras.
            // Se o título ainda não possui um boleto, deve pegar uma das contas configuradas para emissão de boletos.


            if (dr["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace()) {
                // The title has no account and none was fixed earlier in the batch, so the
                // accounts configured for the title's site are looked up.
                if (sRET_Bacc_Pkey.IsNullOrWhiteSpace()) {
                    // Pega as contas configuradas para emissão de boletos
                    objSP = new Stored_Procedure("sp_Util_Financeiro_Boleto_Gerar_Boleto_Pegar_Dados_CNAB");
                    objSP.Adicionar_Parametro("@tore_site", SqlDbType.Char, dr["tore_site"].ToString(), false);
                    objConexao.Carregar_Stored_Procedure(objSP);


                    if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                        // Somente se tiver uma conta configurada, grave na variável
                        if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 1) {
                            // With exactly one configured account, it is used without asking, and
                            // its bank code comes from the same row.
                            sRET_Bacc_Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["bacc_pkey"].ToString();
                            sRetorno_crt_code = objSP.Retorno_DataSet.Tables[0].Rows[0]["bank_code"].ToString();
                        }
                        else {
                            // With several accounts, the user picks one from a combo keyed by
                            // bacc_pkey, whose text joins bacc_code and bank_desc with " - ".
                            List<Dicionario> dicDados = new List<Dicionario>();
                            foreach (DataRow drConta in objSP.Retorno_DataSet.Tables[0].Rows) {
                                dicDados.Add(new Dicionario(drConta["bacc_pkey"].ToString(), string.Format("{0} - {1}", drConta["bacc_code"], drConta["bank_desc"])));
                            }


                            CALTARIXFormularios objFormularios = new CALTARIXFormularios();
                            Dicionario diRetorno;
                            if (objFormularios.CALTARIX_Exibir_Janela_ComboBoxEdit("Conta Corrente vinculada à cobrança",
                                                                              "Selecione a conta corrente vinculada à esta cobrança. Somente contas configuradas para emissão de boletos estarão disponíveis.",
                                                                              true, dicDados, out diRetorno, true))
                            {
                                sRET_Bacc_Pkey = diRetorno.Chave;
                                // The combo returns only the key, so the bank code is read back by
                                // joining bank_account to bank.
                                sRetorno_crt_code = objConexao.Pegar_Campo("SELECT bank_code FROM bank_account inner join bank on bacc_bank_fkey = bank_pkey WHERE bacc_pkey = '" + (sRET_Bacc_Pkey ?? string.Empty).Replace("'", "''") + "'").ToString();
                            }
                            else {
                                // Cancelling aborts this title and, through the caller's loop, the
                                // rest of the batch.
                                return new MensagemInformativa_Exception("O processo de cobrança foi cancelado e não haverá emissão de boletos. Para emiti-los novamente, detalhe cada um dos títulos desejados e acione a opção de impressão de boleto.");
                            }
                        }
                    }
                    else {
                        // The site has zero configured accounts.
                        return new MensagemInformativa_Exception("Nenhuma conta está configurada para emissão de boletos.");
                    }
                }
                else {
                    // The account was already fixed by an earlier title in the batch, so only its
                    // bank code has to be fetched.
                    sRetorno_crt_code = objConexao.Pegar_Campo("SELECT bank_code FROM bank_account inner join bank on bacc_bank_fkey = bank_pkey WHERE bacc_pkey = '" + sRET_Bacc_Pkey.Replace("'", "''") + "'").ToString();
                }
            }
            else {
                sRET_Bacc_Pkey = dr["tore_boleto_bacc_fkey"].ToString().Trim();
                // A bank code outside the twelve accepted values yields null here, which later
                // skips generation.
                sRetorno_crt_code = crt_code_exportar_online.FirstOrDefault(o => o == dr["bank_code"].ToString());
            }


            // Trimmed in every branch, so the legacy call and later titles of the batch receive
            // the key without padding.
            sRET_Bacc_Pkey = sRET_Bacc_Pkey.Trim();


            // ------------------
            // Gera o código de barras através do Sistema Legado
            bool bBoleta_Online = false;


            // Each branch matches one of the twelve listed codes. Any other code, including null,
            // leaves bBoleta_Online false; the method then returns null without calling the legacy
            // runner, and the caller counts that as success.
            if (sRetorno_crt_code == "033") { /* Santander */
                bBoleta_Online = true;
            }
            else if (sRetorno_crt_code == "001") { /* BB */
                bBoleta_Online = true;
            }
            else if (sRetorno_crt_code == "356") { /* REAL */
                bBoleta_Online = true;
            }
            else if (sRetorno_crt_code == "237") { /* Bradesco */
                bBoleta_Online = true;
            }
            else if (sRetorno_crt_code == "409") { /* Unibanco */
                bBoleta_Online = true;
            }
            else if (sRetorno_crt_code == "341") { /* Itaú */
                bBoleta_Online = true;
            }
            else if (sRetorno_crt_code == "399") { /* HSBC */
                bBoleta_Online = true;
            }
            else if (sRetorno_crt_code == "104") { /* Caixa Econômica */
                bBoleta_Online = true;
            }
            else if (sRetorno_crt_code == "756") { /* Bancoob - SICOOB */
                bBoleta_Online = true;
            }
            else if (sRetorno_crt_code == "748") { /* Cooperativa de Crédito - SICREDI */
                bBoleta_Online = true;
            }
            else if (sRetorno_crt_code == "707") { /* Daycoval */
                bBoleta_Online = true;
            }
            else if (sRetorno_crt_code == "637") { /* Sofisa */
                bBoleta_Online = true;
            }


            if (bBoleta_Online) {
                clsInterop_Mensagem objInteropMensagem;
                // Passes the title key, bank code and account key to the legacy runner; its reply
                // comes back in objInteropMensagem.
                Exception _EX = LegacyRunner.Gerar_Boleto_Via_VALNOTRA(tore_pkey, sRetorno_crt_code, sRET_Bacc_Pkey, out objInteropMensagem);


                if (_EX != null)
                    return _EX;


                // An ERRO reply carries its text in Retorno_Valor, which becomes the exception
                // message.
                if (objInteropMensagem.Retorno_Nome == "ERRO")
                    return new Exception(objInteropMensagem.Retorno_Valor);


                if (objInteropMensagem.Retorno_Nome != "OK")
                    return new MensagemInformativa_Exception(cntMsg_Print_Boleto);
            }


            // Null tells the caller to move on to the next title.
            return null;
        }
        #endregion
    }
}
