/*
 * Manages update packages and their ordered SQL items in the CALTARIXAdmin database: listing them,
 * creating, editing, testing, publishing, unpublishing and deleting. Reads go through Carregar,
 * which opens a connection per query and closes it. Writes go through Gravar, which runs a lambda
 * inside one transaction and rolls back on any exception. Every change to an existing package
 * except Despublicar first calls Garantir_Nao_Publicado inside that transaction. It locks the
 * package row and throws clsUpdater_Pacote_Recusa when the package is gone or published.
 * Assinatura hashes the items so Registrar_Teste and Aviso_Teste can tell whether a package
 * changed after its last test, and state changes append a dated line to the observations through
 * Anotar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using BriveVan.Global;
using Util;

namespace ValroZa.Updater
{
    /// <summary>
    /// Criar, publicar e despublicar pacote do CALTARIX_Admin_Updater. Fala com o banco do CALTARIXAdmin.
    /// </summary>
    internal class clsUpdater_Pacotes
    {
        /// <summary>
        /// O primeiro trecho do SQL de cada item que vai para a lista, em vez do SQL
        /// inteiro. O SQL completo de um item vem por Pegar_SQL.
        /// </summary>
        private const int cntTamanho_Trecho = 2000;

        /// <summary>Pacotes com técnico, situação, quantidade de itens, observações e resultado do último teste.</summary>
        internal DataTable Listar()
        {
            // Newest package first. The technician comes from the creating session's user through
            // two LEFT JOINs, so a package whose session or user row is missing still appears,
            // with an empty Tecnico. Itens is a correlated count per package.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT cupds_id, cupds_data, ISNULL(cuse_alia, '') AS Tecnico, cupds_publicado, ");
            sbSql.Append("CASE WHEN cupds_publicado = 1 THEN 'PUBLICADO' ELSE 'NÃO PUBLICADO' END AS Situacao, ");
            sbSql.Append("(SELECT COUNT(*) FROM CALTARIX_Admin_Updater_Item WHERE cupdi_cupds_id = cupds_id) AS Itens, ");
            sbSql.Append("ISNULL(cupds_observacoes, '') AS cupds_observacoes, ");
            sbSql.Append("cupds_teste_data, ISNULL(cupds_teste_resultado, '') AS Teste_Resultado ");
            sbSql.Append("FROM CALTARIX_Admin_Updater ");
            sbSql.Append("LEFT JOIN CALTARIX_Sessao ON sessa_id = cupds_sessa_id ");
            sbSql.Append("LEFT JOIN CALTARIX_User ON cuse_pkey = sessa_cuse_fkey ");
            sbSql.Append("ORDER BY cupds_id DESC");

            return Carregar(sbSql.ToString());
        }

        /// <summary>Os itens de um pacote na ordem de execução, com o início do SQL e o trecho para a lista.</summary>
        internal DataTable Listar_Itens(int iPacote)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT cupdi_id, cupdi_ordem, cupdi_ignorar_erro, ");
            sbSql.Append("CASE WHEN cupdi_ignorar_erro = 1 THEN 'SIM' ELSE 'NÃO' END AS Ignorar_Erro, ");
            sbSql.Append("cupdi_especifico_conts_id, cupdi_ignorar_conts_id, ");
            sbSql.Append("ISNULL(E.conts_numero, '') AS Especifico, ISNULL(I.conts_numero, '') AS Ignorado, ");
            sbSql.Append("DATALENGTH(cupdi_sql) AS Tamanho, ");
            sbSql.Append(string.Format("LEFT(cupdi_sql, {0}) AS Inicio ", cntTamanho_Trecho));
            sbSql.Append("FROM CALTARIX_Admin_Updater_Item ");
            sbSql.Append("LEFT JOIN CALTARIX_Admin_Contrato_Servico E ON E.conts_id = cupdi_especifico_conts_id ");
            sbSql.Append("LEFT JOIN CALTARIX_Admin_Contrato_Servico I ON I.conts_id = cupdi_ignorar_conts_id ");
            sbSql.Append(string.Format("WHERE cupdi_cupds_id = {0} ", iPacote));
            sbSql.Append("ORDER BY cupdi_ordem, cupdi_id");

            DataTable dtb = Carregar(sbSql.ToString());

            // Trecho is computed in C# from the truncated Inicio. If a script has more than 2000
            // characters of comments before its first SQL line, Pegar_Trecho falls back to the
            // first comment line.
            dtb.Columns.Add("Trecho", typeof(string));
            foreach (DataRow dtr in dtb.Rows) dtr["Trecho"] = Pegar_Trecho(dtr["Inicio"].ToString());

            return dtb;
        }

        /// <summary>
        /// The label is the contract number plus the customer description, then the contract's own
        /// description, then nothing. The LEFT JOIN keeps contracts that have no customer.
        /// </summary>
        internal DataTable Listar_Contratos()
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT conts_id, conts_numero + ' - ' + ISNULL(cust_desc, ISNULL(conts_descricao, '')) AS Descricao ");
            sbSql.Append("FROM CALTARIX_Admin_Contrato_Servico ");
            sbSql.Append("LEFT JOIN Customer ON cust_pkey = conts_cust_fkey ");
            sbSql.Append("ORDER BY conts_numero");

            return Carregar(sbSql.ToString());
        }

        /// <summary>Devolve só o SQL de um item, já que a lista traz um trecho e não o script inteiro.</summary>
        internal string Pegar_SQL(int iItem)
        {
            // An id that no longer exists returns an empty string rather than throwing.
            DataTable dtb = Carregar(string.Format("SELECT cupdi_sql FROM CALTARIX_Admin_Updater_Item WHERE cupdi_id = {0}", iItem));
            return dtb.Rows.Count == 0 ? string.Empty : dtb.Rows[0]["cupdi_sql"].ToString();
        }

        /// <summary>Quantas bases já registradas receberam este pacote ou um mais novo, para avisar antes de excluir.</summary>
        internal int Bases_Que_Receberam(int iPacote)
        {
            // Counts distinct server and database pairs among executions whose resulting version
            // reached this package or a later one. The '|' keeps pairs apart that would otherwise
            // concatenate alike: server "A" with database "BC" is not the same as "AB" with "C".
            DataTable dtb = Carregar(string.Format(
                "SELECT COUNT(DISTINCT cupex_sql_servername + '|' + cupex_banco) FROM CALTARIX_Admin_Updater_Execucao WHERE cupex_versao_depois >= {0}", iPacote));

            // COUNT without GROUP BY always returns exactly one row, so Rows[0] exists.
            return Convert.ToInt32(dtb.Rows[0][0]);
        }

        /// <summary>
        /// Os problemas do pacote, ou texto vazio se estiver limpo: sem itens, item sem SQL
        /// ou pacote anterior ainda não publicado, já que o updater para no primeiro não publicado.
        /// </summary>
        internal string Validar_Publicacao(int iPacote)
        {
            // This public overload opens its own connection with no transaction. Publicar instead
            // calls the private overload on its transactional connection, so it validates the same
            // state it commits.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                return Validar_Publicacao(objConexao, iPacote);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// SHA-256 of every item in execution order. Each item is written as
        /// ordem|ignorar|especifico|ignorado|sql, followed by \x01. Any change to order, error
        /// flag, either contract or SQL text changes the hash. ISNULL turns a missing contract into
        /// 0.
        /// </summary>
        internal static string Assinatura(int iPacote)
        {
            DataTable dtb = Carregar(string.Format(
                "SELECT cupdi_ordem, cupdi_ignorar_erro, ISNULL(cupdi_especifico_conts_id, 0) AS Especifico, ISNULL(cupdi_ignorar_conts_id, 0) AS Ignorado, cupdi_sql " +
                "FROM CALTARIX_Admin_Updater_Item WHERE cupdi_cupds_id = {0} ORDER BY cupdi_ordem, cupdi_id", iPacote));

            StringBuilder sbBase = new StringBuilder();
            foreach (DataRow dtr in dtb.Rows)
                sbBase.Append(string.Format("{0}|{1}|{2}|{3}|{4}\x01",
                    dtr["cupdi_ordem"], Convert.ToBoolean(dtr["cupdi_ignorar_erro"]),
                    dtr["Especifico"], dtr["Ignorado"], dtr["cupdi_sql"]));

            // Each hash byte becomes two uppercase hex digits, giving a 64-character string that
            // Registrar_Teste stores and Aviso_Teste compares.
            using (var criptografia = System.Security.Cryptography.SHA256.Create())
                return string.Concat(criptografia.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sbBase.ToString())).Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// A single round trip with three scalar subqueries, so the result always has one row.
        /// Vazios removes CR, LF and tab, then trims spaces. An item holding only "\r\n\t  "
        /// therefore measures LEN 0 and counts as empty. Anteriores counts unpublished packages
        /// with a smaller id. Problems are joined with "\n", and an empty result means publishable.
        /// </summary>
        private static string Validar_Publicacao(ConexaoSqlClient objConexao, int iPacote)
        {
            DataTable dtbResultado = objConexao.Carregar_DataSet(string.Format(
                "SELECT (SELECT COUNT(*) FROM CALTARIX_Admin_Updater_Item WHERE cupdi_cupds_id = {0}) AS Itens, ", iPacote) +
                string.Format("(SELECT COUNT(*) FROM CALTARIX_Admin_Updater_Item WHERE cupdi_cupds_id = {0} AND LEN(LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(cupdi_sql, CHAR(13), ''), CHAR(10), ''), CHAR(9), '')))) = 0) AS Vazios, ", iPacote) +
                string.Format("(SELECT COUNT(*) FROM CALTARIX_Admin_Updater WHERE cupds_id < {0} AND cupds_publicado = 0) AS Anteriores", iPacote)
                ).Tables[0];

            DataRow dtr = dtbResultado.Rows[0];
            List<string> listProblemas = new List<string>();

            if (Convert.ToInt32(dtr["Itens"]) == 0)
                listProblemas.Add("O pacote não tem itens.");

            if (Convert.ToInt32(dtr["Vazios"]) > 0)
                listProblemas.Add(string.Format("{0} item(ns) sem SQL. Preencha ou remova antes de publicar.", dtr["Vazios"]));

            if (Convert.ToInt32(dtr["Anteriores"]) > 0)
                listProblemas.Add(string.Format("{0} pacote(s) anterior(es) ainda não publicado(s). O updater para no primeiro não publicado, e este nunca seria aplicado antes deles.", dtr["Anteriores"]));

            return string.Join("\n", listProblemas);
        }

        /// <summary>
        /// Counts the ids strictly between the two values. With base 10 and package 14, existing
        /// ids 11, 12 and 13 give 3; a deleted id in that range lowers the count.
        /// </summary>
        internal int Pacotes_Entre(int iVersao_Base, int iPacote)
        {
            return Convert.ToInt32(Carregar(string.Format(
                "SELECT COUNT(*) FROM CALTARIX_Admin_Updater WHERE cupds_id > {0} AND cupds_id < {1}", iVersao_Base, iPacote)).Rows[0][0]);
        }

        /// <summary>Mensagem de aviso, ou vazio quando o teste bate com o pacote atual.</summary>
        internal string Aviso_Teste(int iPacote)
        {
            // A missing row or a NULL test date both mean the package was never tested.
            DataTable dtb = Carregar(string.Format(
                "SELECT cupds_teste_data, cupds_teste_assinatura, ISNULL(cupds_teste_resultado, '') AS Resultado FROM CALTARIX_Admin_Updater WHERE cupds_id = {0}", iPacote));

            if (dtb.Rows.Count == 0 || dtb.Rows[0]["cupds_teste_data"] == DBNull.Value)
                return "O pacote nunca foi testado numa cópia na estação (botão Testar).";

            DateTime dtDataTeste = Convert.ToDateTime(dtb.Rows[0]["cupds_teste_data"]);
            // Recomputes the signature from the current items on a separate connection and
            // compares it with the one stored at test time. Any edit after the test makes them
            // differ.
            if (dtb.Rows[0]["cupds_teste_assinatura"].ToString().Trim() != Assinatura(iPacote))
                return string.Format("O pacote mudou depois do último teste, de {0:dd/MM/yyyy HH:mm}. Teste de novo antes de publicar.", dtDataTeste);

            return string.Empty;
        }

        /// <summary>
        /// Creates a package with no items.
        /// </summary>
        internal int Criar(string sObservacoes)
        {
            return Criar(sObservacoes, new List<string>());
        }

        /// <summary>
        /// Cria o pacote com os itens já importados, numerados na ordem da lista.
        /// </summary>
        internal int Criar(string sObservacoes, List<string> listItens)
        {
            // iPacote is set inside the lambda and returned only after Gravar commits. A failure
            // throws before the return.
            int iPacote = 0;

            Gravar(objConexao =>
            {
                // The next id is MAX + 1, or 1 on an empty table. UPDLOCK with HOLDLOCK keeps the
                // range locked until commit, so two concurrent Criar calls wait for each other
                // instead of both taking the same id.
                DataTable dtb = objConexao.Carregar_DataSet(
                    "SELECT ISNULL(MAX(cupds_id), 0) + 1 FROM CALTARIX_Admin_Updater WITH (UPDLOCK, HOLDLOCK)").Tables[0];
                iPacote = Convert.ToInt32(dtb.Rows[0][0]);

                SQLEdit objAdd = new SQLEdit();
                objAdd.AddNew("CALTARIX_Admin_Updater", SQLEdit.eType.SQLServer);
                objAdd.Fd("cupds_id", iPacote, SQLEdit.eSQLEdit_DataType.Number_Int);
                objAdd.Fd("cupds_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Number_Int);
                // Literal_No_Quotes sends GETDATE() as SQL, so the creation time is the server's
                // clock.
                objAdd.Fd("cupds_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Literal_No_Quotes);
                objAdd.Fd("cupds_publicado", false, SQLEdit.eSQLEdit_DataType.Boolean);
                objAdd.Fd("cupds_observacoes", sObservacoes, SQLEdit.eSQLEdit_DataType.String, 0, true);
                objAdd.CreateSQL();

                objConexao.Executar_Sql(objAdd.SQL);

                // Items get cupdi_ordem 1..n in list order, with no ignored errors and no contract
                // restrictions. They are inserted in the same transaction, so a failing item
                // leaves no package behind.
                for (int iLote = 0; iLote < listItens.Count; iLote++)
                {
                    objAdd = new SQLEdit();
                    objAdd.AddNew("CALTARIX_Admin_Updater_Item", SQLEdit.eType.SQLServer);
                    objAdd.Fd("cupdi_cupds_id", iPacote, SQLEdit.eSQLEdit_DataType.Number_Int);
                    objAdd.Fd("cupdi_ignorar_erro", false, SQLEdit.eSQLEdit_DataType.Boolean);
                    objAdd.Fd("cupdi_ordem", iLote + 1, SQLEdit.eSQLEdit_DataType.Number_Int);
                    objAdd.Fd("cupdi_sql", listItens[iLote], SQLEdit.eSQLEdit_DataType.String);
                    objAdd.CreateSQL();

                    objConexao.Executar_Sql(objAdd.SQL);
                }
            });

            return iPacote;
        }

        /// <summary>
        /// Replaces the whole observation text, unlike Anotar, which appends a line.
        /// </summary>
        internal void Salvar_Observacoes(int iPacote, string sObservacoes)
        {
            Gravar(objConexao =>
            {
                Garantir_Nao_Publicado(objConexao, iPacote);

                SQLEdit objEdit = new SQLEdit();
                objEdit.Edit("CALTARIX_Admin_Updater", string.Format("WHERE cupds_id = {0}", iPacote), SQLEdit.eType.SQLServer);
                objEdit.Fd("cupds_observacoes", sObservacoes, SQLEdit.eSQLEdit_DataType.String, 0, true);
                objEdit.CreateSQL();

                objConexao.Executar_Sql(objEdit.SQL);
            });
        }

        internal void Excluir(int iPacote)
        {
            Gravar(objConexao =>
            {
                // The publication check runs first, so only unpublished packages reach the
                // execution count.
                Garantir_Nao_Publicado(objConexao, iPacote);

                // Counts execution rows, not distinct bases as Bases_Que_Receberam does. Any
                // execution that reached this version or beyond blocks deletion.
                int iBases = Convert.ToInt32(objConexao.Carregar_DataSet(string.Format(
                    "SELECT COUNT(*) FROM CALTARIX_Admin_Updater_Execucao WHERE cupex_versao_depois >= {0}", iPacote)).Tables[0].Rows[0][0]);
                if (iBases > 0)
                    throw new clsUpdater_Pacote_Recusa(string.Format("O pacote {0} já foi recebido por base registrada ({1} execução(ões) chegaram a ele ou além) e não pode ser excluído. Corrija o script e publique de novo.", iPacote, iBases));

                // Items are deleted first, then the package row, both in one transaction.
                objConexao.Executar_Sql(string.Format("DELETE FROM CALTARIX_Admin_Updater_Item WHERE cupdi_cupds_id = {0}", iPacote));
                objConexao.Executar_Sql(string.Format("DELETE FROM CALTARIX_Admin_Updater WHERE cupds_id = {0}", iPacote));
            });
        }

        internal void Publicar(int iPacote)
        {
            Gravar(objConexao =>
            {
                // The row lock taken here is held through validation and the UPDATE, so the state
                // is not flipped between the check and the write.
                Garantir_Nao_Publicado(objConexao, iPacote);

                // This does not consult Aviso_Teste. An untested or changed package still
                // publishes if these checks pass.
                string sProblema = Validar_Publicacao(objConexao, iPacote);
                if (!string.IsNullOrEmpty(sProblema))
                    throw new clsUpdater_Pacote_Recusa(sProblema);

                objConexao.Executar_Sql(string.Format("UPDATE CALTARIX_Admin_Updater SET cupds_publicado = 1, cupds_observacoes = {0} WHERE cupds_id = {1}",
                    Anotar(objConexao, iPacote, "Publicado"), iPacote));
            });
        }

        /// <summary>
        /// Registra que o pacote passou pelo teste na cópia da estação. Resultado do teste
        /// e assinatura do pacote na hora do teste, para o aviso antes de publicar poder
        /// conferir se o pacote é o mesmo que foi testado.
        /// </summary>
        internal void Registrar_Teste(int iPacote, string sResumo, string sAssinatura)
        {
            Gravar(objConexao =>
            {
                Garantir_Nao_Publicado(objConexao, iPacote);

                // Only the first 300 characters go into cupds_teste_resultado. The full summary
                // still goes into the observations line through Anotar.
                string sTeste = sResumo.Length > 300 ? sResumo.Substring(0, 300) : sResumo;
                // Single quotes are doubled because the values are spliced straight into the
                // UPDATE text.
                objConexao.Executar_Sql(string.Format("UPDATE CALTARIX_Admin_Updater SET cupds_teste_data = GETDATE(), cupds_teste_resultado = '{0}', cupds_teste_assinatura = '{1}', cupds_observacoes = {2} WHERE cupds_id = {3}",
                    sTeste.Replace("'", "''"), (sAssinatura ?? string.Empty).Replace("'", "''"), Anotar(objConexao, iPacote, "Testado: " + sResumo), iPacote));
            });
        }

        /// <summary>
        /// Volta um pacote publicado para não publicado, anotando o motivo nas observações.
        /// </summary>
        internal void Despublicar(int iPacote, string sMotivo)
        {
            // Mirrors Garantir_Nao_Publicado in reverse. It locks the row and requires the package
            // to be published, refusing when it is missing or already unpublished.
            Gravar(objConexao =>
            {
                DataTable dtb = objConexao.Carregar_DataSet(string.Format(
                    "SELECT cupds_publicado FROM CALTARIX_Admin_Updater WITH (UPDLOCK) WHERE cupds_id = {0}", iPacote)).Tables[0];

                if (dtb.Rows.Count == 0)
                    throw new clsUpdater_Pacote_Recusa(string.Format("O pacote {0} não existe mais. Atualize a lista.", iPacote));
                if (!Convert.ToBoolean(dtb.Rows[0][0]))
                    throw new clsUpdater_Pacote_Recusa(string.Format("O pacote {0} já está não publicado. Atualize a lista.", iPacote));

                objConexao.Executar_Sql(string.Format("UPDATE CALTARIX_Admin_Updater SET cupds_publicado = 0, cupds_observacoes = {0} WHERE cupds_id = {1}",
                    Anotar(objConexao, iPacote, "Despublicado. Motivo: " + sMotivo), iPacote));
            });
        }

        /// <summary>
        /// As observações atuais do pacote com uma linha nova de data, texto e usuário,
        /// já entre aspas para entrar no UPDATE da mesma transação.
        /// </summary>
        private static string Anotar(ConexaoSqlClient objConexao, int iPacote, string sTexto)
        {
            // Runs on the caller's transaction after the row was locked, so the appended text
            // builds on the current observations. Rows[0] relies on the caller having already
            // confirmed the package exists.
            DataTable dtb = objConexao.Carregar_DataSet(string.Format(
                "SELECT ISNULL(cupds_observacoes, '') FROM CALTARIX_Admin_Updater WHERE cupds_id = {0}", iPacote)).Tables[0];

            string sAtual = dtb.Rows[0][0].ToString().TrimEnd();
            // The timestamp comes from the station clock, not the server's. The line looks like
            // "[dd/MM/yyyy HH:mm] Publicado (name)".
            string sLinha = string.Format("[{0:dd/MM/yyyy HH:mm}] {1} ({2})", DateTime.Now, sTexto, GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome);
            // Trailing whitespace of the existing text is trimmed first, so repeated notes are
            // separated by exactly one CRLF.
            string sNovo = string.IsNullOrEmpty(sAtual) ? sLinha : sAtual + "\r\n" + sLinha;
            // Returns a quoted SQL literal with inner quotes doubled, ready to drop into the
            // caller's UPDATE.
            return "'" + sNovo.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Appends a blank item at the end of the package.
        /// </summary>
        internal int Adicionar_Item(int iPacote)
        {
            int iItem = 0;
            Gravar(objConexao =>
            {
                Garantir_Nao_Publicado(objConexao, iPacote);

                StringBuilder sbSql = new StringBuilder();
                sbSql.Append("INSERT INTO CALTARIX_Admin_Updater_Item (cupdi_cupds_id, cupdi_ignorar_erro, cupdi_ordem, cupdi_sql) ");
                // INSERT ... SELECT computes the next position in the same statement: MAX + 1, or
                // 1 for a package with no items. The SQL starts empty, so Validar_Publicacao
                // reports it until Salvar_Item fills it.
                sbSql.Append(string.Format("SELECT {0}, 0, ISNULL(MAX(cupdi_ordem), 0) + 1, '' FROM CALTARIX_Admin_Updater_Item WHERE cupdi_cupds_id = {1}; ", iPacote, iPacote));
                // SCOPE_IDENTITY returns the identity value generated by this INSERT, which
                // becomes the new item's cupdi_id.
                sbSql.Append("SELECT CAST(SCOPE_IDENTITY() AS INT)");
                iItem = Convert.ToInt32(objConexao.Carregar_DataSet(sbSql.ToString()).Tables[0].Rows[0][0]);
            });
            return iItem;
        }

        internal void Remover_Item(int iPacote, int iItem)
        {
            Gravar(objConexao =>
            {
                Garantir_Nao_Publicado(objConexao, iPacote);

                // The package id in the WHERE keeps an item id from another package from being
                // deleted through this one.
                objConexao.Executar_Sql(string.Format("DELETE FROM CALTARIX_Admin_Updater_Item WHERE cupdi_id = {0} AND cupdi_cupds_id = {1}", iItem, iPacote));
                // Closes the gap left by the deletion: positions 1, 2, 3 with the second removed
                // become 1, 2.
                Renumerar(objConexao, iPacote, null, 0);
            });
        }

        internal void Mover_Item(int iPacote, int iItem, int iDirecao)
        {
            Gravar(objConexao =>
            {
                Garantir_Nao_Publicado(objConexao, iPacote);
                // Moves that would go past either end leave the order unchanged, but positions are
                // still rewritten as a sequence.
                Renumerar(objConexao, iPacote, iItem, iDirecao);
            });
        }

        /// <summary>Reescreve a cupdi_ordem de todos os itens do pacote em sequência, trocando o item com o vizinho na direção pedida.</summary>
        private static void Renumerar(ConexaoSqlClient objConexao, int iPacote, int? iItem, int iDirecao)
        {
            // Reads the current execution order, then rewrites every position as 1..n.
            List<int> listItens = objConexao.Carregar_DataSet(string.Format(
                "SELECT cupdi_id FROM CALTARIX_Admin_Updater_Item WHERE cupdi_cupds_id = {0} ORDER BY cupdi_ordem, cupdi_id", iPacote))
                .Tables[0].AsEnumerable().Select(r => Convert.ToInt32(r["cupdi_id"])).ToList();

            if (iItem.HasValue)
            {
                // Swaps the item with the one iDirecao places away. With ids [7, 9, 4], moving 9
                // by +1 gives [7, 4, 9], which is written as positions 1, 2, 3. An item not in the
                // package gives IndexOf -1, so no swap happens.
                int iAtual = listItens.IndexOf(iItem.Value);
                int iNovo = iAtual + iDirecao;
                if (iAtual >= 0 && iNovo >= 0 && iNovo < listItens.Count)
                {
                    listItens[iAtual] = listItens[iNovo];
                    listItens[iNovo] = iItem.Value;
                }
            }

            StringBuilder sbSql = new StringBuilder();
            for (int i = 0; i < listItens.Count; i++)
                sbSql.AppendLine(string.Format("UPDATE CALTARIX_Admin_Updater_Item SET cupdi_ordem = {0} WHERE cupdi_id = {1};", i + 1, listItens[i]));

            // All UPDATEs go in one batch. An empty package produces no text and skips the call.
            if (sbSql.Length > 0) objConexao.Executar_Sql(sbSql.ToString());
        }

        /// <summary>
        /// Overwrites every editable field of the item.
        /// </summary>
        internal void Salvar_Item(int iPacote, int iItem, bool bIgnorar_Erro, int? iEspecifico, int? iIgnorado, string sSql)
        {
            Gravar(objConexao =>
            {
                Garantir_Nao_Publicado(objConexao, iPacote);

                SQLEdit objEdit = new SQLEdit();
                objEdit.Edit("CALTARIX_Admin_Updater_Item", string.Format("WHERE cupdi_id = {0} AND cupdi_cupds_id = {1}", iItem, iPacote), SQLEdit.eType.SQLServer);
                objEdit.Fd("cupdi_ignorar_erro", bIgnorar_Erro, SQLEdit.eSQLEdit_DataType.Boolean);
                // A null contract is written as the literal NULL, which clears a restriction that
                // was set before.
                objEdit.Fd("cupdi_especifico_conts_id", iEspecifico.HasValue ? iEspecifico.Value.ToString() : "NULL", SQLEdit.eSQLEdit_DataType.Literal_No_Quotes);
                objEdit.Fd("cupdi_ignorar_conts_id", iIgnorado.HasValue ? iIgnorado.Value.ToString() : "NULL", SQLEdit.eSQLEdit_DataType.Literal_No_Quotes);
                // A null script is stored as an empty string.
                objEdit.Fd("cupdi_sql", sSql ?? string.Empty, SQLEdit.eSQLEdit_DataType.String);
                objEdit.CreateSQL();

                objConexao.Executar_Sql(objEdit.SQL);
            });
        }

        /// <summary>
        /// Os caracteres de um texto que a página de código 1252 não guarda: viram "?"
        /// ao gravar. Emojis, o ≠, símbolos de diagrama. Acento, cedilha e travessão
        /// passam e não aparecem aqui.
        /// </summary>
        internal static string Caracteres_Fora_Latin1(string sTexto)
        {
            // The exception fallback makes the encoder throw on any character code page 1252
            // cannot map, instead of silently substituting.
            Encoding i1252 = Encoding.GetEncoding(1252,
                EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
            // Each unmappable character is tested once and reported once.
            HashSet<char> setFora = new HashSet<char>();

            string sSeguro = sTexto ?? string.Empty;
            for (int iPos = 0; iPos < sSeguro.Length; iPos++)
            {
                char cCar = sSeguro[iPos];
                // Cada caractere é conferido sozinho, então um emoji aparece como os dois pedaços do par surrogate.
                if (cCar < 128 || setFora.Contains(cCar)) continue;

                try
                {
                    i1252.GetBytes(new[] { cCar });
                }
                catch (EncoderFallbackException)
                {
                    setFora.Add(cCar);
                }
            }

            // Empty for null, empty or fully mappable text.
            return new string(setFora.ToArray());
        }

        /// <summary>
        /// Opens a fresh connection per query and closes it in finally, including when the query
        /// throws. Only the first result table is returned.
        /// </summary>
        private static DataTable Carregar(string sSql)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                return objConexao.Carregar_DataSet(sSql).Tables[0];
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>Roda a ação numa transação na conexão do CALTARIXAdmin, com rollback em erro e fechamento em toda saída.</summary>
        private static void Gravar(Action<ConexaoSqlClient> objAcao)
        {
            // Everything the action does commits together or not at all.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                objConexao.Transacao_Begin();
                objAcao(objConexao);
                objConexao.Transacao_Commit(false);
            }
            catch
            {
                // Rolls back only when a transaction is still open. A rollback failure is
                // swallowed so the bare throw rethrows the original exception, such as
                // clsUpdater_Pacote_Recusa, with its stack trace.
                if (objConexao != null && objConexao.Em_Transacao)
                {
                    try { objConexao.Transacao_Rollback(); } catch { }
                }
                throw;
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Precondition for every change to an existing unpublished package.
        /// </summary>
        private static void Garantir_Nao_Publicado(ConexaoSqlClient objConexao, int iPacote)
        {
            // UPDLOCK holds the package row until the caller's transaction ends. A concurrent
            // Publicar or Despublicar on the same package waits, so the rest of the action runs
            // against the state checked here.
            DataTable dtb = objConexao.Carregar_DataSet(string.Format(
                "SELECT cupds_publicado FROM CALTARIX_Admin_Updater WITH (UPDLOCK) WHERE cupds_id = {0}", iPacote)).Tables[0];

            if (dtb.Rows.Count == 0)
                throw new clsUpdater_Pacote_Recusa(string.Format("O pacote {0} não existe mais. Atualize a lista.", iPacote));
            if (Convert.ToBoolean(dtb.Rows[0][0]))
                throw new clsUpdater_Pacote_Recusa(string.Format("O pacote {0} está publicado e não pode ser alterado. Para corrigir um script publicado, use Despublicar.", iPacote));
        }

        /// <summary>Primeira linha de SQL de um trecho de lote, pulando as de comentário; a primeira linha não vazia se o lote só tem comentário.</summary>
        internal static string Pegar_Trecho(string sInicio)
        {
            string[] listLinhas = sInicio.Replace("\r\n", "\n").Split('\n');
            string sFallback = string.Empty;
            foreach (string sLinha in listLinhas)
            {
                string sAparado = sLinha.Trim();
                if (sAparado.Length == 0) continue;
                if (sFallback.Length == 0) sFallback = sAparado;
                if (!sAparado.StartsWith("--")) return sAparado;
            }
            return sFallback;
        }
    }
}
