/*
 * Stores the records a user picked for a label, runs the label's query to build its print data,
 * and lists and duplicates labels. Selections are kept per session in
 * CALTARIX_Etiquetas_Dados_Selecao, and each new selection replaces the session's previous one
 * inside a single transaction. Processar_Etiqueta then clears the session's rows in
 * CALTARIX_Etiquetas_Dados and runs the label's stored T-SQL with the session ID put into it.
 * Duplicar copies a label through a stored procedure and, when the source has a query, copies that
 * query under a new ID, removing the new label if the copy fails. Each public method opens its own
 * connection, closes it in finally and returns failures as an Exception instead of throwing.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios.Etiquetas
{
    public class Etiqueta : ClasseBaseNegocios
    {
        public Etiqueta(string sID_Sessao, string sString_Conexao)
        : base(sID_Sessao, sString_Conexao) { }

        /// <summary>
        /// Runs the label only after the selection was stored; a failed write returns its error and
        /// nothing is processed.
        /// </summary>
        public Exception Processar_Etiqueta(int cetqu_id, IEnumerable<string> listChaves)
        {
            var exGravar = Gravar_Selecao(cetqu_id, listChaves);
            if (exGravar != null)
            {
                return exGravar;
            }

            return Processar_Etiqueta(cetqu_id);
        }

        /// <summary>
        /// Keys are trimmed, blanks skipped and duplicates dropped in first-seen order; " 12", "12"
        /// and "" become the single key "12". Each key is stored without a copy count.
        /// </summary>
        public Exception Gravar_Selecao(int cetqu_id, IEnumerable<string> listChaves)
        {
            var listItens = new List<string>();

            if (listChaves != null)
            {
                foreach (string sChave in listChaves)
                {
                    string sChaveLimpa = (sChave ?? string.Empty).Trim();
                    if (sChaveLimpa == string.Empty) continue;

                    if (!listItens.Contains(sChaveLimpa))
                    {
                        listItens.Add(sChaveLimpa);
                    }
                }
            }

            if (listItens.Count == 0)
            {
                return new MensagemInformativa_Exception("Nenhum registro foi selecionado para a etiqueta.");
            }

            // A null count tells _Gravar_Selecao to leave cetqs_copias out of the insert.
            var listSelecao = new List<KeyValuePair<string, int?>>();
            foreach (string sChave in listItens)
            {
                listSelecao.Add(new KeyValuePair<string, int?>(sChave, null));
            }

            return _Gravar_Selecao(cetqu_id, listSelecao);
        }

        /// <summary>
        /// Counts for the same trimmed key are added together, so key "A" with 2 and again with 3
        /// becomes "A" with 5; items with a blank key or a count of zero or less are skipped.
        /// </summary>
        public Exception Gravar_Selecao(int cetqu_id, IEnumerable<Etiqueta_Item> itens)
        {
            var listSelecao = new List<KeyValuePair<string, int?>>();

            if (itens != null)
            {
                foreach (var item in itens)
                {
                    string sChave = (item?.Chave ?? string.Empty).Trim();
                    if (sChave == string.Empty) continue;
                    if (item.Etiquetas <= 0) continue;

                    int idx = listSelecao.FindIndex(p => p.Key == sChave);
                    if (idx < 0)
                    {
                        listSelecao.Add(new KeyValuePair<string, int?>(sChave, item.Etiquetas));
                    }
                    else
                    {
                        listSelecao[idx] = new KeyValuePair<string, int?>(sChave, listSelecao[idx].Value + item.Etiquetas);
                    }
                }
            }

            if (listSelecao.Count == 0)
            {
                return new MensagemInformativa_Exception("Informe ao menos uma etiqueta em algum item.");
            }

            // The limit applies to the summed count, so 600 plus 500 for one key (1100) is refused
            // even though each item alone is under the limit.
            if (listSelecao.Exists(p => p.Value > Etiqueta_Item.cntMAXIMO_ETIQUETAS))
            {
                return new MensagemInformativa_Exception(string.Format("Cada item pode ter no máximo {0} etiquetas.", Etiqueta_Item.cntMAXIMO_ETIQUETAS));
            }

            return _Gravar_Selecao(cetqu_id, listSelecao);
        }

        /// <summary>
        /// The session's previous selection is deleted and the new rows are inserted in one
        /// transaction, so an error on any key also rolls back the delete and the old selection
        /// remains.
        /// </summary>
        private Exception _Gravar_Selecao(int cetqu_id, List<KeyValuePair<string, int?>> listSelecao)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                objConexao.Transacao_Begin();

                objConexao.Executar_Sql("DELETE FROM CALTARIX_Etiquetas_Dados_Selecao WHERE cetqs_sessa_id = " + mySessao.ID);

                foreach (KeyValuePair<string, int?> item in listSelecao)
                {
                    string sChaves = item.Key;

                    int iChaveInt;
                    Guid gChaveGuid;

                    string sCampoChave;
                    string sValorChave;

                    // Each key goes to one of three columns by its form: text that parses as int
                    // goes to the int column, so "007" is stored as 7; a Guid goes to the Guid
                    // column; anything else, up to 30 characters, goes to the varchar column with
                    // single quotes doubled.
                    if (int.TryParse(sChaves, out iChaveInt))
                    {
                        sCampoChave = "cetqs_chave_int";
                        sValorChave = iChaveInt.ToString();
                    }
                    else if (Guid.TryParse(sChaves, out gChaveGuid))
                    {
                        sCampoChave = "cetqs_chave_guid";
                        sValorChave = string.Format("'{0}'", gChaveGuid);
                    }
                    else
                    {
                        if (sChaves.Length > 30)
                        {
                            // Throwing rather than returning lets the catch below roll back the
                            // whole selection.
                            throw new MensagemInformativa_Exception("A chave \"" + sChaves + "\" passa de 30 caracteres e não pode ser usada na etiqueta.");
                        }

                        sCampoChave = "cetqs_chave_varchar";
                        sValorChave = "'" + sChaves.Replace("'", "''") + "'";
                    }

                    if (item.Value == null)
                    {
                        objConexao.Executar_Sql(string.Format("INSERT INTO CALTARIX_Etiquetas_Dados_Selecao (cetqs_cetqu_id, cetqs_sessa_id, {0}) VALUES ({1}, {2}, {3})", sCampoChave, cetqu_id, mySessao.ID, sValorChave));
                    }
                    else
                    {
                        objConexao.Executar_Sql(string.Format("INSERT INTO CALTARIX_Etiquetas_Dados_Selecao (cetqs_cetqu_id, cetqs_sessa_id, {0}, cetqs_copias) VALUES ({1}, {2}, {3}, {4})", sCampoChave, cetqu_id, mySessao.ID, sValorChave, item.Value.Value));
                    }
                }

                objConexao.Transacao_Commit(false);
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Em_Transacao)
                {
                    objConexao.Transacao_Rollback();
                }
                return ex;

            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        public Exception Pegar_Etiquetas_Por_Uso(int cetus_id, out DataTable dtEtiquetas)
        {
            dtEtiquetas = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                // Lists the labels for one use, ordered by name; a null cetqu_rpt comes back as an
                // empty string.
                dtEtiquetas = objConexao.Carregar_DataSet(string.Format("SELECT cetqu_id, cetqu_nome, ISNULL(cetqu_rpt, '') AS cetqu_rpt FROM CALTARIX_Etiquetas WHERE cetqu_cetus_id = {0} ORDER BY cetqu_nome", cetus_id)).Tables[0];

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        public Exception Processar_Etiqueta(int cetqu_id)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                // The session ID is added to the connection's session context only if that key is
                // not there yet.
                if (!objConexao.CALTARIX_SESSION_CONTEXT.ContainsKey("sessa_id"))
                {
                    objConexao.Adicionar_Session_Context(SqlDbType.Int, "sessa_id", mySessao.ID);
                }

                string sSqlqr_id = objConexao.Pegar_Campo(string.Format("SELECT cetqu_sqlqr_id FROM CALTARIX_Etiquetas WHERE cetqu_id = {0}", cetqu_id)).ToString();

                // A label without a query ID is refused before any data is deleted.
                if (sSqlqr_id.IsNullOrWhiteSpace())
                {
                    return new Exception("Esta etiqueta está sem uma instrução T-SQL associada a ela e por isso ela não pode ser processada.");
                }

                var qr = new clsConsulta_SQL(mySessao, objConexao);
                qr.ID = sSqlqr_id;

                if (qr.Carregar())
                {
                    // Checked before the session's data is cleared, so a refused query leaves the
                    // previous print data in place.
                    if (!Validar_TSQL(qr.Transact_SQL))
                    {
                        return new Exception("A consulta possui termos proibidos e não pode ser processada.");
                    }

                    try
                    {
                        // A plain text replacement: each "@sessa_id" in the query becomes the
                        // session ID, so "WHERE x = @sessa_id" in session 15 becomes "WHERE x =
                        // 15".
                        string sTSQL = qr.Transact_SQL.Replace("@sessa_id", mySessao.ID);

                        // The session's old print data is removed just before the query runs, so
                        // the query starts from an empty set for this session.
                        objConexao.Executar_Sql($"DELETE FROM CALTARIX_Etiquetas_Dados WHERE cetqd_sessa_id = {mySessao.ID}");
                        objConexao.Executar_Sql(sTSQL);
                    }
                    catch (Exception ex)
                    {
                        return ex;
                    }
                }
                else
                {
                    return new Exception("Não foi possível localizar a consulta ID " + sSqlqr_id + " associada a esta etiqueta e por isso ela não pode ser processada.");
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// False if delete, update, truncate, drop, exec, execute, alter, merge or sp_executesql
        /// appears as a whole word in any case.
        /// "deleted_at" or "updated" do not match, but the word inside a comment or string literal
        /// does.
        /// </summary>
        private bool Validar_TSQL(string sTSQL)
        {
            var arrayStopWords = new string[] { "delete", "update", "truncate", "drop", "exec", "execute", "alter", "merge", "sp_executesql" };
            bool bReturn = true;

            foreach (string sStopWord in arrayStopWords)
            {
                if (Regex.IsMatch(sTSQL, @"\b" + sStopWord + @"\b", RegexOptions.IgnoreCase))
                {
                    bReturn = false;
                    break;
                }
            }

            return bReturn;
        }

        /// <summary>
        /// On success cetqu_id_Nova holds the new label's ID; on failure it stays int.MinValue, and
        /// a new label that was already created is removed.
        /// </summary>
        public Exception Duplicar(int cetqu_id, string sNome, out int cetqu_id_Nova)
        {
            cetqu_id_Nova = int.MinValue;

            if (string.IsNullOrWhiteSpace(sNome))
            {
                return new MensagemInformativa_Exception("Informe o nome da etiqueta nova.");
            }

            ConexaoSqlClient objConexao = null;
            int iID_Nova = int.MinValue;

            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                // An empty query ID here means the source has no query, and only the procedure's
                // copy of the label is kept.
                string sqlqr_id_Origem = Convert.ToString(objConexao.Pegar_Campo(string.Format("SELECT cetqu_sqlqr_id FROM CALTARIX_Etiquetas WHERE cetqu_id = {0}", cetqu_id)));

                Stored_Procedure objProc = new Stored_Procedure("sp_Negocios_Etiqueta_Duplicar");
                objProc.Adicionar_Parametro("@cetqu_id", SqlDbType.Int, cetqu_id, false);
                objProc.Adicionar_Parametro("@cetqu_nome", SqlDbType.VarChar, sNome.Trim(), false);
                objProc.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);

                objConexao.Carregar_Stored_Procedure(objProc);

                // The procedure returns the new ID in the first row of its first table; until this
                // line iID_Nova stays int.MinValue, which the catch uses to tell whether there is
                // anything to undo.
                iID_Nova = Convert.ToInt32(objProc.Retorno_DataSet.Tables[0].Rows[0]["cetqu_id"]);

                if (!sqlqr_id_Origem.IsNullOrWhiteSpace())
                {
                    var exCopiarTSQL = Copiar_TSQL(objConexao, sqlqr_id_Origem, iID_Nova);
                    if (exCopiarTSQL != null)
                    {
                        Desfazer_Duplicacao(objConexao, iID_Nova);
                        // Appends the copy error's message and keeps that error as the inner
                        // exception.
                        return new Exception("A etiqueta não foi duplicada porque o T-SQL dela não pôde ser copiado. " + exCopiarTSQL.Message, exCopiarTSQL);
                    }
                }

                cetqu_id_Nova = iID_Nova;
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && iID_Nova != int.MinValue)
                {
                    Desfazer_Duplicacao(objConexao, iID_Nova);
                }
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Exports the source procedure and parameters, imports them under a new Guid id and a
        /// procedure named after the new label, then points the label at it. New label 42 gives
        /// "SP_CALTARIX_ETIQUETAS_ID_42".
        /// </summary>
        private Exception Copiar_TSQL(ConexaoSqlClient objConexao, string sSqlqr_id_Origem, int cetqu_id_Nova)
        {
            var qrOrigem = new clsConsulta_SQL(mySessao, objConexao);
            qrOrigem.ID = sSqlqr_id_Origem;

            // A source query that no longer loads is reported before the export; Guid.Parse below
            // throws on an ID that is not a Guid, and Duplicar's catch then removes the new label.
            if (!qrOrigem.Carregar())
            {
                return new Exception("A consulta " + sSqlqr_id_Origem + " da etiqueta de origem não existe mais.");
            }

            var objProc = new Stored_Procedure("sp_clsConsulta_SQL_Exportar");
            objProc.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(sSqlqr_id_Origem), false);
            objConexao.Carregar_Stored_Procedure(objProc);

            DataSet dsConsulta = objProc.Retorno_DataSet;

            if (dsConsulta.Tables[0].Rows.Count == 0 || dsConsulta.Tables[0].Rows[0].IsNull("Procedure_Definicao"))
            {
                return new Exception("A procedure do T-SQL da etiqueta de origem não existe no banco. Abra o T-SQL dela no editor e grave antes de duplicar.");
            }

            // Renames the two exported tables to Consulta and Parametros before the set is passed
            // to Importar.
            dsConsulta.Tables[0].TableName = "Consulta";
            dsConsulta.Tables[1].TableName = "Parametros";

            string sNomeNovo = Guid.NewGuid().ToString();
            string sProcedureNova = string.Format("sp_CALTARIX_Etiquetas_ID_{0}", cetqu_id_Nova).ToUpper();

            var exImportar = new clsConsulta_SQL(mySessao, objConexao).Importar(dsConsulta, qrOrigem.Consulta_SQL_Menu, cetqu_id_Nova.ToString(), string.Format("ETIQUETA ID {0}", cetqu_id_Nova), sNomeNovo, sProcedureNova);
            // On a failed import, any query already created under the new Guid is deleted; errors
            // in that cleanup are ignored so the import error is what returns.
            if (exImportar != null)
            {
                try
                {
                    var qrNova = new clsConsulta_SQL(mySessao, objConexao);
                    qrNova.ID = sNomeNovo;
                    if (qrNova.Carregar())
                    {
                        qrNova.Excluir();
                    }
                }
                catch
                {
                }

                return exImportar;
            }

            // The label is pointed at the new query only after the import succeeded.
            objConexao.Executar_Sql(string.Format("UPDATE CALTARIX_Etiquetas SET cetqu_sqlqr_id = '{0}' WHERE cetqu_id = {1}", sNomeNovo, cetqu_id_Nova));

            return null;
        }

        /// <summary>
        /// Rolls back an open transaction first, then deletes the new label's dictionary rows
        /// before the label row itself; errors are swallowed so the caller's original error is the
        /// one returned.
        /// </summary>
        private void Desfazer_Duplicacao(ConexaoSqlClient objConexao, int cetqu_id_Nova)
        {
            try
            {
                if (objConexao.Em_Transacao)
                {
                    objConexao.Transacao_Rollback();
                }

                objConexao.Executar_Sql(string.Format("DELETE FROM CALTARIX_Etiquetas_Dicionario WHERE cetqd_cetqu_id = {0}", cetqu_id_Nova));
                objConexao.Executar_Sql(string.Format("DELETE FROM CALTARIX_Etiquetas WHERE cetqu_id = {0}", cetqu_id_Nova));
            }
            catch
            {
            }
        }

    }
}
