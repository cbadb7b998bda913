/*
 * Registers bank collection slips (boletos) for receivable titles. The public overloads turn a
 * list of ids, a single id or a raw filter into a WHERE clause on Account_ToReceive. The shared
 * overload opens one connection, loads the matching rows and skips any title that already holds an
 * encoded barcode. Each remaining title goes through _Gerar_Boleto, which checks that its payment
 * type allows bank collection, settles which bank account to use and dispatches to a per-bank
 * class by the bank's three-digit code. The chosen account key is passed by ref from title to
 * title, so a choice made once, by lookup or by the user in a dialog, is reused for the rest of
 * the batch, and errors come back as returned Exception values, the first one ending the batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios.CALTARIX_Tabela;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.Interop;
using BriveVan.Negocios.Suporte;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using CAT.Forms;
using CAT;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    internal static class Util_Financeiro_Boleto
    {
        /// <summary>
        /// Text returned in a MensagemInformativa_Exception when the interop reply below is neither
        /// OK nor ERRO.
        /// </summary>
        private const string cntMsg_Print_Boleto = "O boleto não foi gerado por um dos motivos abaixo:" + "\r\n\r\n" + "- Este título não possui tipo de pagamento que permite geração de boletos" + "\r\n\r\n" + "- Não existe nenhuma conta configurada para a emissão dos boletos" + "\r\n\r\n" + "- O processo de impressão foi cancelado pelo usuário.";

        /// <summary>
        /// Gerar o registro de boleto/cobrança no Banco.
        /// </summary>
        public static Exception Gerar_Boleto(List<string> chaves_tore_id, string sForcar_Bacc_Pkey)
        {
            // Builds an IN list from the ids exactly as given. For ids 5, 9 and 12 the result is
            // tore_id IN (5,9,12). An empty list gives tore_id IN (), which SQL Server rejects, so
            // that error comes back as the returned Exception.
            string where_tore = "tore_id IN (";
            for (int i = 0; i < chaves_tore_id.Count; i++)
            {
                where_tore += chaves_tore_id[i];
                // The comma is added only between items, so the last id has no trailing separator.
                if (i < (chaves_tore_id.Count - 1))
                    where_tore += ",";
            }
            where_tore += ")";

            return Gerar_Boleto(where_tore, sForcar_Bacc_Pkey);
        }

        public static Exception Gerar_Boleto(int tore_id, string sForcar_Bacc_Pkey)
        {
            // A single id becomes an equality filter and then takes the same path as the list
            // overload.
            string where_tore = string.Format("tore_id = {0}", tore_id);
            return Gerar_Boleto(where_tore, sForcar_Bacc_Pkey);
        }

        /// <summary>
        /// where_tore is appended verbatim after WHERE, so callers supply a complete condition on
        /// Account_ToReceive columns. Returns null when every matching title is generated or
        /// skipped; otherwise it returns the first error.
        /// </summary>
        public static Exception Gerar_Boleto(string where_tore, string sForcar_Bacc_Pkey)
        {
            ConexaoSqlClient objConexao = null;
            Exception objRetorno = null;

            try
            {
                //Antes de tudo, vejo se o numero do referencia do boleto já foi gerado, caso sim, nem precisa fazer nada.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // A null forced key becomes empty, which makes _Gerar_Boleto resolve the account
                // itself. A non-empty key skips that lookup for titles that have no account of
                // their own.
                string sRET_Bacc_Pkey = sForcar_Bacc_Pkey ?? string.Empty;

                StringBuilder sbCommand = new StringBuilder();
                sbCommand.AppendLine("SELECT");
                sbCommand.AppendLine("    tore_id,");
                sbCommand.AppendLine("    tore_pkey,");
                sbCommand.AppendLine("    tore_boleto_barras_codificado");
                sbCommand.AppendLine("FROM Account_ToReceive");
                sbCommand.AppendLine("WHERE " + where_tore);

                DataSet dsTores = objConexao.Carregar_DataSet(sbCommand.ToString());
                // Only titles with no encoded barcode get a boleto, so running the same filter
                // again does not register them twice. Every call in the loop shares this
                // connection and this account key variable.
                foreach (DataRow drTit in dsTores.Tables[0].Rows)
                {
                    if (drTit["tore_boleto_barras_codificado"].ToString().IsNullOrWhiteSpace())
                    {
                        objRetorno = _Gerar_Boleto(objConexao, drTit["tore_pkey"].ToString(), Convert.ToInt32(drTit["tore_id"]), ref sRET_Bacc_Pkey);
                        // Stops at the first failing title; later rows in the result set are not
                        // processed.
                        if (objRetorno != null)
                            return objRetorno;
                    }
                }
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Runs on every exit path, including the early return inside the loop and the
                // catch, so the shared connection is closed once the batch ends.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
            return null;
        }

        /// <summary>
        /// Generates one boleto. sRET_Bacc_Pkey is both input and output: when it is empty on
        /// entry, the account is resolved here and written back, so the caller's next title reuses
        /// it. Returns null on success.
        /// </summary>
        private static Exception _Gerar_Boleto(ConexaoSqlClient objConexao, string tore_pkey, int tore_id, ref string sRET_Bacc_Pkey)
        {
            //Lista com os códigos dos bancos que funcionam com o boleto.
            List<string> listCodigoAllex = new List<string>();
            listCodigoAllex.Add("033"); //Santander
            listCodigoAllex.Add("001"); //Banco do Brasil
            listCodigoAllex.Add("237"); //Bradesco
            listCodigoAllex.Add("341"); //Itaú
            listCodigoAllex.Add("104"); //Caixa
            listCodigoAllex.Add("756"); //Sicoob
            listCodigoAllex.Add("748"); //Sicredi
            listCodigoAllex.Add("707"); //Daycoval
            listCodigoAllex.Add("637"); //Sofisa

            Stored_Procedure objSP = new Stored_Procedure("sp_Util_Financeiro_Boleto_Gerar_Boleto_Pegar_Dados_Titulo");
            objSP.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, tore_pkey, false);
            objConexao.Carregar_Stored_Procedure(objSP);
            // The row read below supplies the payment type key, its bank collection flag, the
            // site, any account fixed on the title and that account's bank code.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return new MensagemInformativa_Exception("Título não encontrado. Tore_Pkey: " + tore_pkey);

            DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];
            // The empty-key test runs first and short-circuits. Convert.ToBoolean throws on
            // DBNull, so a null collection flag ends in the caller's catch instead of this
            // message.
            if (dr["tore_acpa_fkey"].ToString().IsNullOrWhiteSpace() || !Convert.ToBoolean(dr["acpa_cobr_bancaria"]))
                return new MensagemInformativa_Exception("O Título não possui tipo de pagamento configurado para Cobrança Bancária.");

            //*********************************************** CONVERSÃO DOS BANCOS *****************************************************
            string sBank_TAG;

            // Account precedence: an account stored on the title wins. Next comes the key passed
            // in or found for an earlier title. Last come the accounts configured for the title's
            // site.
            if (dr["tore_boleto_bacc_fkey"].ToString().IsNullOrWhiteSpace()) //Não foi forçada uma conta, vai pegar de acordo com as regras.
            {
                if (sRET_Bacc_Pkey.IsNullOrWhiteSpace()) //Só deixei de fora a procura desta conta se já tiver sido encontrada a conta por parâmetro ou anteriormente em um outro título
                {
                    objSP = new Stored_Procedure("sp_Util_Financeiro_Boleto_Gerar_Boleto_Pegar_Dados_CNAB");
                    objSP.Adicionar_Parametro("@tore_site", SqlDbType.Char, dr["tore_site"].ToString(), false);
                    objConexao.Carregar_Stored_Procedure(objSP);
                    // Zero accounts ends with an error, one account is used without asking, and
                    // two or more open a selection dialog.
                    if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 1)
                        {
                            sRET_Bacc_Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["bacc_pkey"].ToString();
                            sBank_TAG = objSP.Retorno_DataSet.Tables[0].Rows[0]["bank_code"].ToString();
                        }
                        else //Se existir mais que uma conta para o CNAB, tem que perguntar.
                        {
                            // Each option pairs the account key with a label made of the account
                            // code, a dash and the bank description.
                            List<Dicionario> listConta = new List<Dicionario>();
                            foreach (DataRow drConta in objSP.Retorno_DataSet.Tables[0].Rows)
                            {
                                listConta.Add(new Dicionario(drConta["bacc_pkey"].ToString(), string.Format("{0} - {1}", drConta["bacc_code"], drConta["bank_desc"])));
                            }

                            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objFormulario = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                            Dicionario resultadoConta;
                            bool bOperacaoConfirmada = objFormulario.CALTARIX_Exibir_Janela_ComboBoxEdit(
                                "Conta Corrente vinculada à cobrança",
                                "Selecione a conta corrente vinculada à esta cobrança. Somente contas configuradas para emissão de boletos estarão disponíveis.",
                                true,
                                listConta,
                                out resultadoConta,
                                true);

                            // The dialog hands back only the chosen key, so the bank code is
                            // fetched with a separate query.
                            if (bOperacaoConfirmada)
                            {
                                sRET_Bacc_Pkey = resultadoConta.Chave;
                                // Doubling single quotes keeps the key a single SQL string
                                // literal.
                                sBank_TAG = objConexao.Pegar_Campo("SELECT bank_code FROM bank_account inner join bank on bacc_bank_fkey = bank_pkey WHERE bacc_pkey = '" + sRET_Bacc_Pkey.Replace("'", "''") + "'", null).ToString();
                            }
                            else
                            {
                                // Cancelling ends this title with an error, and the caller then
                                // stops the whole batch.
                                return new MensagemInformativa_Exception("O processo de cobrança foi cancelado e não haverá emissão de boletos. Para emiti-los novamente, detalhe cada um dos títulos desejados e acione a opção de impressão de boleto.");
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
                    // The key is already known from the parameter or from an earlier title, so
                    // only its bank code is needed.
                    sBank_TAG = objConexao.Pegar_Campo("SELECT bank_code FROM bank_account inner join bank on bacc_bank_fkey = bank_pkey WHERE bacc_pkey = '" + sRET_Bacc_Pkey.Replace("'", "''") + "'", null).ToString();
                }
            }
            else
            {
                // An account fixed on the title replaces the carried key. Because the key is
                // passed by ref, later titles in the batch that have no account of their own reuse
                // this one.
                sRET_Bacc_Pkey = dr["tore_boleto_bacc_fkey"].ToString().Trim();
                // The bank code comes from the procedure's row. If that code is not in the list,
                // sBank_TAG is null, no branch below matches, and the method returns null with
                // nothing generated.
                sBank_TAG = listCodigoAllex.FirstOrDefault(b => b == dr["bank_code"].ToString());
            }

            // Trims padding that fixed-width char keys may carry before the key reaches the
            // generators and the next title.
            sRET_Bacc_Pkey = sRET_Bacc_Pkey.Trim();
            //*********************************************** CONVERSÃO DOS BANCOS ***************************************************
            bool bBancoSuportadoValnoTra = false;

            if (sBank_TAG == "033") //Santander
                bBancoSuportadoValnoTra = false;
            else if (sBank_TAG == "001") //Banco do Brasil
                bBancoSuportadoValnoTra = false;
            else if (sBank_TAG == "237") //Bradesco
                bBancoSuportadoValnoTra = false;
            else if (sBank_TAG == "341") //Itaú
                bBancoSuportadoValnoTra = false;
            else if (sBank_TAG == "104") //Caixa
                bBancoSuportadoValnoTra = false;
            else if (sBank_TAG == "756") //Sicoob
                bBancoSuportadoValnoTra = false;
            else if (sBank_TAG == "748") //Sicredi
                bBancoSuportadoValnoTra = false;
            else if (sBank_TAG == "707") //Daycoval
                bBancoSuportadoValnoTra = false;
            else if (sBank_TAG == "637") //Sofisa
                bBancoSuportadoValnoTra = false;

            if (bBancoSuportadoValnoTra)
            {
                clsInterop_Mensagem objInterop_Mensagem;
                Exception exRetorno_Metodo;

                exRetorno_Metodo = LegacyRunner.Gerar_Boleto_Via_VALNOTRA(
                    tore_pkey,
                    sBank_TAG,
                    sRET_Bacc_Pkey,
                    out objInterop_Mensagem);

                if (exRetorno_Metodo != null)
                    return exRetorno_Metodo;

                if (objInterop_Mensagem.Retorno_Nome == "ERRO")
                    return new Exception(objInterop_Mensagem.Retorno_Valor);

                if (objInterop_Mensagem.Retorno_Nome != "OK")
                    return new MensagemInformativa_Exception(Util_Financeiro_Boleto.cntMsg_Print_Boleto);
            }
            else //Não é banco suportado pelo ValnoTra
            {

                // Each bank code maps to its own generator class. The class is built with the
                // current session id and connection string and receives the title id and the
                // account key; its result becomes this method's result.
                if (sBank_TAG == "341") //Itaú
                {
                    BriveVan.Negocios.Financeiro.Boleto.Itau objBoleto = new BriveVan.Negocios.Financeiro.Boleto.Itau(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                    return objBoleto.Preencher_Boleto(tore_id, sRET_Bacc_Pkey);
                }
                else if (sBank_TAG == "237") //Bradesco
                {
                    BriveVan.Negocios.Financeiro.Boleto.Bradesco objBoleto = new BriveVan.Negocios.Financeiro.Boleto.Bradesco(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                    return objBoleto.Preencher_Boleto(tore_id, sRET_Bacc_Pkey);
                }
                else if (sBank_TAG == "001") //Banco do Brasil
                {
                    BriveVan.Negocios.Financeiro.Boleto.BB objBoleto = new BriveVan.Negocios.Financeiro.Boleto.BB(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                    return objBoleto.Preencher_Boleto(tore_id, sRET_Bacc_Pkey);
                }
                else if (sBank_TAG == "033") //Santander
                {
                    BriveVan.Negocios.Financeiro.Boleto.Santander objBoleto = new BriveVan.Negocios.Financeiro.Boleto.Santander(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                    return objBoleto.Preencher_Boleto(tore_id, sRET_Bacc_Pkey);
                }
                else if (sBank_TAG == "756") //Sicoob
                {
                    BriveVan.Negocios.Financeiro.Boleto.Sicoob objBoleto = new BriveVan.Negocios.Financeiro.Boleto.Sicoob(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                    return objBoleto.Preencher_Boleto(tore_id, sRET_Bacc_Pkey);
                }
                else if (sBank_TAG == "707") //Daycoval
                {
                    BriveVan.Negocios.Financeiro.Boleto.Daycoval objBoleto = new BriveVan.Negocios.Financeiro.Boleto.Daycoval(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                    return objBoleto.Preencher_Boleto(tore_id, sRET_Bacc_Pkey);
                }
                else if (sBank_TAG == "104") //Caixa
                {
                    BriveVan.Negocios.Financeiro.Boleto.Caixa objBoleto = new BriveVan.Negocios.Financeiro.Boleto.Caixa(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                    return objBoleto.Preencher_Boleto(tore_id, sRET_Bacc_Pkey);
                }
                else if (sBank_TAG == "748") //Sicredi
                {
                    BriveVan.Negocios.Financeiro.Boleto.Sicredi objBoleto = new BriveVan.Negocios.Financeiro.Boleto.Sicredi(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                    return objBoleto.Preencher_Boleto(tore_id, sRET_Bacc_Pkey);
                }
                else if (sBank_TAG == "637") //Sofisa
                {
                    BriveVan.Negocios.Financeiro.Boleto.Sofisa objBoleto = new BriveVan.Negocios.Financeiro.Boleto.Sofisa(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                    return objBoleto.Preencher_Boleto(tore_id, sRET_Bacc_Pkey);
                }
            }
            // Reached with no error when no generator branch ran, for example for a null bank
            // code. The caller treats null as success and moves on to the next title.
            return null;
        }
    }
}
