/*
 * Keeps updater packages (numbered batches of ordered SQL script items) in one of two table sets
 * picked by Destino: it lists them, creates and edits them, checks and publishes or unpublishes
 * them, records a test, and deletes them. Reads go through Carregar, which opens and closes a
 * connection for each query. Writes go through Gravar, which runs a callback inside one
 * transaction. Most writes first call Garantir_Nao_Publicado, which locks the package row and
 * refuses a missing or published package. Publish, unpublish and test each append a timestamped
 * line to the observations through Anotar, so that column works as a log. Set Destino before
 * calling any instance method, because each table and column name is worked out from it at call
 * time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using CALTARIX;
using BriveVan.Global;

namespace ValroZa.Updater
{
    /// <summary>
    /// Monta e grava os pacotes do updater.
    /// Destino decide se as tabelas usadas são as do cliente ou as do repositório.
    /// </summary>
    internal class clsUpdater_Pacotes
    {
        /// <summary>
        /// Quantos caracteres do script vão para o grid de itens.
        /// </summary>
        private const int cntTamanho_Trecho = 2000;

        /// <summary>
        /// Read on every access by the properties below, so changing it between calls moves later
        /// calls to the other table set.
        /// </summary>
        internal eUpdater_Alvo Destino { get; set; }

        //Prefixos das colunas: cupds/cupdi no cliente, crupd/crupi no repositório.
        private bool Repositorio => Destino == eUpdater_Alvo.Repositorio;

        /// <summary>
        /// The item table name is built from this one, so both sets keep the same naming pattern.
        /// </summary>
        private string Tabela_Pacote => Repositorio ? "CALTARIX_Admin_Repositorio_Updater" : "CALTARIX_Admin_Updater";
        private string Tabela_Item => Tabela_Pacote + "_Item";
        private string P => Repositorio ? "crupd" : "cupds";
        private string I => Repositorio ? "crupi" : "cupdi";

        /// <summary>
        /// Gives both targets the same client-side column aliases (cupds_...) so one grid can show
        /// either. The technician comes from session to user through LEFT JOINs, so a package with
        /// no matching session still lists, with an empty Tecnico.
        /// </summary>
        internal DataTable Listar()
        {
            StringBuilder objSQL = new StringBuilder();
            objSQL.Append("SELECT " + P + "_id AS cupds_id, " + P + "_data AS cupds_data, ISNULL(cuse_alia, '') AS Tecnico, "
                + P + "_publicado AS cupds_publicado, ");
            objSQL.Append("CASE WHEN " + P + "_publicado = 1 THEN 'PUBLICADO' ELSE 'NÃO PUBLICADO' END AS Situacao, ");
            // Correlated subquery: item count per package row, 0 when the package has no items.
            objSQL.Append("(SELECT COUNT(*) FROM " + Tabela_Item + " WHERE " + I + "_" + P + "_id = " + P + "_id) AS Itens, ");
            objSQL.Append("ISNULL(" + P + "_observacoes, '') AS cupds_observacoes, ");
            // The repository branch fills the test columns with placeholders so the result keeps
            // the same column set for both targets.
            if (Repositorio)
            {
                //O repositório ainda não testa pacote antes de publicar, então essas colunas não existem lá.
                objSQL.Append("CAST(NULL AS DATETIME) AS cupds_teste_data, '' AS Teste_Resultado ");
            }
            else
            {
                objSQL.Append("cupds_teste_data, ISNULL(cupds_teste_resultado, '') AS Teste_Resultado ");
            }
            // Newest packages come first (id descending).
            objSQL.Append("FROM " + Tabela_Pacote + " ");
            objSQL.Append("LEFT JOIN CALTARIX_Sessao ON sessa_id = " + P + "_sessa_id ");
            objSQL.Append("LEFT JOIN CALTARIX_User ON cuse_pkey = sessa_cuse_fkey ");
            objSQL.Append("ORDER BY " + P + "_id DESC");

            return Carregar(objSQL.ToString());
        }

        /// <summary>
        /// Os itens do pacote SEM o script inteiro.
        /// Inicio é só o começo do script, cortado pelo próprio SQL Server; Trecho é a primeira linha
        /// executável desse começo.
        /// O script inteiro só é lido quando o item é aberto, em Pegar_SQL.
        /// </summary>
        internal DataTable Listar_Itens(int iPacote)
        {
            StringBuilder objSQL = new StringBuilder();
            objSQL.Append("SELECT " + I + "_id AS cupdi_id, " + I + "_ordem AS cupdi_ordem, " + I + "_ignorar_erro AS cupdi_ignorar_erro, ");
            objSQL.Append("CASE WHEN " + I + "_ignorar_erro = 1 THEN 'SIM' ELSE 'NÃO' END AS Ignorar_Erro, ");
            objSQL.Append(I + "_especifico_conts_id AS cupdi_especifico_conts_id, " + I + "_ignorar_conts_id AS cupdi_ignorar_conts_id, ");
            objSQL.Append("ISNULL(E.conts_numero, '') AS Especifico, ISNULL(I.conts_numero, '') AS Ignorado, ");
            // DATALENGTH is the stored size in bytes as SQL Server reports it, not a character
            // count, and it covers the whole script, not only the cut shown in Inicio.
            objSQL.Append("DATALENGTH(" + I + "_sql) AS Tamanho, ");
            // The server cuts the script to cntTamanho_Trecho characters, so listing a package
            // never moves whole scripts to the client.
            objSQL.Append(string.Format("LEFT({0}_sql, {1}) AS Inicio ", I, cntTamanho_Trecho));
            objSQL.Append("FROM " + Tabela_Item + " ");
            objSQL.Append("LEFT JOIN CALTARIX_Admin_Contrato_Servico E ON E.conts_id = " + I + "_especifico_conts_id ");
            objSQL.Append("LEFT JOIN CALTARIX_Admin_Contrato_Servico I ON I.conts_id = " + I + "_ignorar_conts_id ");
            objSQL.Append(string.Format("WHERE {0}_{1}_id = {2} ", I, P, iPacote));
            objSQL.Append("ORDER BY " + I + "_ordem, " + I + "_id");

            DataTable dt = Carregar(objSQL.ToString());
            // Trecho is worked out on the client from the cut text. If the first executable line
            // starts past the cut, Pegar_Trecho falls back to the first non-blank line of the cut.
            dt.Columns.Add("Trecho", typeof(string));
            foreach (DataRow dr in dt.Rows)
            {
                dr["Trecho"] = Pegar_Trecho(dr["Inicio"].ToString());
            }
            return dt;
        }

        internal DataTable Listar_Contratos()
        {
            StringBuilder objSQL = new StringBuilder();
            // The label prefers the customer description, then the contract description, then
            // nothing after the number and " - ".
            objSQL.Append("SELECT conts_id, conts_numero + ' - ' + ISNULL(cust_desc, ISNULL(conts_descricao, '')) AS Descricao ");
            objSQL.Append("FROM CALTARIX_Admin_Contrato_Servico ");
            objSQL.Append("LEFT JOIN Customer ON cust_pkey = conts_cust_fkey ");
            objSQL.Append("ORDER BY conts_numero");
            return Carregar(objSQL.ToString());
        }

        /// <summary>
        /// Reads the full script of one item. A missing item gives an empty string, and so does a
        /// NULL column, because DBNull.ToString() is empty.
        /// </summary>
        internal string Pegar_SQL(int iItem)
        {
            DataTable dt = Carregar(string.Format("SELECT {0}_sql FROM {1} WHERE {0}_id = {2}", I, Tabela_Item, iItem));
            return dt.Rows.Count == 0 ? string.Empty : dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// Quantas bases já receberam este pacote.
        /// </summary>
        /// <remarks>
        /// Cliente: base é servidor+banco, porque o mesmo banco pode estar repetido em instâncias
        /// diferentes do SQL Server.
        /// Repositório: contado por rpool_id, a base inteira.
        /// Só retorna -1, "não dá pra saber", quando a tabela de execução do repositório ainda não existe
        /// no banco em uso.
        /// </remarks>
        internal int Bases_Que_Receberam(int iPacote)
        {
            // Public entry with its own short connection. Excluir calls the private overload with
            // its transaction connection instead.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                return Bases_Que_Receberam(objConexao, iPacote);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }

        /// <param name="objConexao">
        /// A conexão de quem chama, para ler dentro da mesma transação.
        /// </param>
        private int Bases_Que_Receberam(ConexaoSqlClient objConexao, int iPacote)
        {
            if (!Repositorio)
            {
                // A base counts when any execution left it at a version greater than or equal to
                // the package id. Example: for package 5, rows (srvA|db1, 7), (srvA|db1, 9) and
                // (srvB|db1, 4) give 1, since both srvA rows are one base and srvB stopped before
                // 5.
                return Convert.ToInt32(objConexao.Carregar_DataSet(string.Format(
                    "SELECT COUNT(DISTINCT cupex_sql_servername + '|' + cupex_banco) FROM CALTARIX_Admin_Updater_Execucao WHERE cupex_versao_depois >= {0}", iPacote)).Tables[0].Rows[0][0]);
            }

            // Gives -1 when the execution table is absent. Excluir only blocks on a value above 0,
            // so -1 lets deletion go on to the observations check.
            if (!Tem_Registro_Repositorio(objConexao))
            {
                return -1;
            }
            return Convert.ToInt32(objConexao.Carregar_DataSet(string.Format(
                "SELECT COUNT(DISTINCT cuper_rpool_id) FROM CALTARIX_Admin_Updater_Execucao_Repositorio WHERE cuper_versao_depois >= {0}", iPacote)).Tables[0].Rows[0][0]);
        }

        private static bool Tem_Registro_Repositorio(ConexaoSqlClient objConexao)
        {
            // OBJECT_ID with type 'U' is NULL when no user table has that name. Both a null result
            // and DBNull are treated as absent.
            object valor = objConexao.Pegar_Campo("SELECT OBJECT_ID('CALTARIX_Admin_Updater_Execucao_Repositorio', 'U')", null);
            return valor != null && valor != DBNull.Value;
        }

        /// <summary>
        /// Problemas que impedem a publicação, um por linha. Vazio = pode publicar.
        /// </summary>
        internal string Validar_Publicacao(int iPacote)
        {
            //As três contagens numa conexão só, pelo mesmo motivo do Bases_Que_Receberam.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                return Validar_Publicacao(objConexao, iPacote);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }

        private string Validar_Publicacao(ConexaoSqlClient objConexao, int iPacote)
        {
            // Three counts in one round trip on the caller's connection, so Publicar sees the rows
            // as they stand inside its own transaction. Vazios removes CR, LF and tab, then trims
            // spaces, so a script of only whitespace counts as empty.
            DataRow dr = objConexao.Carregar_DataSet(
                string.Format("SELECT (SELECT COUNT(*) FROM {0} WHERE {1}_{2}_id = {3}) AS Itens, ", Tabela_Item, I, P, iPacote)
                + string.Format("(SELECT COUNT(*) FROM {0} WHERE {1}_{2}_id = {3} AND LEN(LTRIM(RTRIM(REPLACE(REPLACE(REPLACE({4}_sql, CHAR(13), ''), CHAR(10), ''), CHAR(9), '')))) = 0) AS Vazios, ", Tabela_Item, I, P, iPacote, I)
                + string.Format("(SELECT COUNT(*) FROM {0} WHERE {1}_id < {2} AND {3}_publicado = 0) AS Anteriores",
                    Tabela_Pacote, P, iPacote, P)).Tables[0].Rows[0];

            // Each failed rule adds one message. All three can appear together.
            List<string> lstProblemas = new List<string>();
            if (Convert.ToInt32(dr["Itens"]) == 0)
            {
                lstProblemas.Add("O pacote não tem itens.");
            }
            if (Convert.ToInt32(dr["Vazios"]) > 0)
            {
                lstProblemas.Add(string.Format("{0} item(ns) sem SQL. Preencha ou remova antes de publicar.", dr["Vazios"]));
            }
            if (Convert.ToInt32(dr["Anteriores"]) > 0)
            {
                lstProblemas.Add(string.Format("{0} pacote(s) anterior(es) ainda não publicado(s). O updater para no primeiro não publicado, e este nunca seria aplicado antes deles.", dr["Anteriores"]));
            }
            // Lines are joined with "\n". An empty string means no problem was found, and Publicar
            // relies on that.
            return string.Join("\n", lstProblemas);
        }

        /// <summary>
        /// Assinatura do conteúdo executável (ordem, ignorar erro, contratos e o script), não a data de alteração.
        /// </summary>
        internal static string Assinatura(int iPacote)
        {
            // Reads the items in execution order (order, then id). ISNULL turns a missing contract
            // into 0, so "no contract" always gives the same text.
            DataTable dt = Carregar(string.Format(
                "SELECT cupdi_ordem, cupdi_ignorar_erro, ISNULL(cupdi_especifico_conts_id, 0) AS Especifico, ISNULL(cupdi_ignorar_conts_id, 0) AS Ignorado, cupdi_sql FROM CALTARIX_Admin_Updater_Item WHERE cupdi_cupds_id = {0} ORDER BY cupdi_ordem, cupdi_id", iPacote));

            StringBuilder objSeparador = new StringBuilder();
            foreach (DataRow dr in dt.Rows)
            {
                // Fields are split by "|" and each item ends with \x01, so moving text from one
                // item's script to the next changes the signature. Convert.ToBoolean turns the bit
                // column into True/False before formatting.
                objSeparador.Append(string.Format("{0}|{1}|{2}|{3}|{4}\x01",
                    dr["cupdi_ordem"], Convert.ToBoolean(dr["cupdi_ignorar_erro"]),
                    dr["Especifico"], dr["Ignorado"], dr["cupdi_sql"]));
            }

            using (SHA256 objSHA = SHA256.Create())
            {
                // SHA-256 of the UTF-8 text, written as 64 uppercase hex characters. Aviso_Teste
                // compares this value with the signature stored at test time.
                return string.Concat(objSHA.ComputeHash(Encoding.UTF8.GetBytes(objSeparador.ToString())).Select(b => b.ToString("X2")));
            }
        }

        /// <summary>Pacotes numerados entre iVersao_Base e iPacote (exclusivo nos dois lados).</summary>
        internal int Pacotes_Entre(int iVersao_Base, int iPacote)
        {
            // Both ends are excluded and only existing ids count. Example: base 3 and package 7
            // count ids 4, 5 and 6, giving 2 if 5 was deleted.
            DataTable dt = Carregar(string.Format(
                "SELECT COUNT(*) FROM {0} WHERE {1}_id > {2} AND {1}_id < {3}",
                Tabela_Pacote, P, iVersao_Base, iPacote));
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// Aviso, se houver, de que o teste não vale para o pacote atual. Vazio = pode seguir.
        /// O repositório nunca passa por aqui: não testa pacote antes de publicar.
        /// </summary>
        internal string Aviso_Teste(int iPacote)
        {
            // The repository has no test columns, so it returns "go ahead" without querying.
            if (Repositorio) { return string.Empty; }

            DataTable dt = Carregar(string.Format("SELECT cupds_teste_data, cupds_teste_assinatura, ISNULL(cupds_teste_resultado, '') AS Resultado FROM CALTARIX_Admin_Updater WHERE cupds_id = {0}", iPacote));
            // No row, or no test date, counts as never tested.
            if (dt.Rows.Count == 0 || dt.Rows[0]["cupds_teste_data"] == DBNull.Value)
            {
                return "O pacote nunca foi testado numa cópia na estação (botão Testar).";
            }

            // The date is read only so the warning below can show when the last test ran.
            DateTime dtTeste = Convert.ToDateTime(dt.Rows[0]["cupds_teste_data"]);
            // The stored signature is trimmed, then compared with one worked out again now. Any
            // change to order, flags, contracts or script since the test causes the warning.
            if (dt.Rows[0]["cupds_teste_assinatura"].ToString().Trim() != Assinatura(iPacote))
            {
                return string.Format("O pacote mudou depois do último teste, de {0:dd/MM/yyyy HH:mm}. Teste de novo antes de publicar.", dtTeste);
            }
            return string.Empty;
        }

        /// <summary>
        /// Creates a package with no items.
        /// </summary>
        internal int Criar(string sObservacoes)
        {
            return Criar(sObservacoes, new List<string>());
        }

        /// <param name="listItens">Scripts dos itens, na ordem. Vai dentro da mesma transação.</param>
        internal int Criar(string sObservacoes, List<string> listItens)
        {
            // Set inside the transaction callback. It is returned only when Gravar finishes
            // without throwing.
            int iPacote = 0;
            Gravar(objConexao =>
            {
                //Lock para não nascerem dois pacotes com o mesmo número lendo o mesmo MAX ao mesmo tempo.
                DataTable dt = objConexao.Carregar_DataSet("SELECT ISNULL(MAX(" + P + "_id), 0) + 1 FROM " + Tabela_Pacote + " WITH (UPDLOCK, HOLDLOCK)").Tables[0];
                // Package ids are MAX+1, not an identity, so deleting the highest package frees
                // its number for the next package created.
                iPacote = Convert.ToInt32(dt.Rows[0][0]);

                //Sessão atual de quem cria o pacote.
                SQLEdit objSQLEdit = new SQLEdit();
                objSQLEdit.AddNew(Tabela_Pacote, SQLEdit.eType.SQLServer);
                objSQLEdit.Fd(P + "_id", iPacote, SQLEdit.eSQLEdit_DataType.number, 0, false);
                objSQLEdit.Fd(P + "_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.number, 0, false);
                // The command type writes GETDATE() unquoted, so the creation time is the server's
                // clock.
                objSQLEdit.Fd(P + "_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.command, 0, false);
                // New packages start unpublished, so the item and observation methods accept them.
                objSQLEdit.Fd(P + "_publicado", false, SQLEdit.eSQLEdit_DataType.@bool, 0, false);
                objSQLEdit.Fd(P + "_observacoes", sObservacoes, SQLEdit.eSQLEdit_DataType.memo, 0, true);
                objSQLEdit.CreateSQL();
                objConexao.Executar_Sql(objSQLEdit.SQL);

                // Items get order 1..n following the list order, with ignore-error off. All of
                // them are inserted in the same transaction as the package row.
                for (int i = 0; i < listItens.Count; i++)
                {
                    objSQLEdit = new SQLEdit();
                    objSQLEdit.AddNew(Tabela_Item, SQLEdit.eType.SQLServer);
                    objSQLEdit.Fd(I + "_" + P + "_id", iPacote, SQLEdit.eSQLEdit_DataType.number, 0, false);
                    objSQLEdit.Fd(I + "_ignorar_erro", false, SQLEdit.eSQLEdit_DataType.@bool, 0, false);
                    objSQLEdit.Fd(I + "_ordem", i + 1, SQLEdit.eSQLEdit_DataType.number, 0, false);
                    objSQLEdit.Fd(I + "_sql", listItens[i], SQLEdit.eSQLEdit_DataType.memo, 0, false);
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }
            });
            return iPacote;
        }

        internal void Salvar_Observacoes(int iPacote, string sObservacoes)
        {
            Gravar(objConexao =>
            {
                // Replaces the whole text, log lines from Anotar included, and only while the
                // package is unpublished.
                Garantir_Nao_Publicado(objConexao, iPacote);

                SQLEdit objSQLEdit = new SQLEdit();
                objSQLEdit.Edit(Tabela_Pacote, string.Format("WHERE {0}_id = {1}", P, iPacote), SQLEdit.eType.SQLServer);
                objSQLEdit.Fd(P + "_observacoes", sObservacoes, SQLEdit.eSQLEdit_DataType.memo, 0, true);
                objSQLEdit.CreateSQL();
                objConexao.Executar_Sql(objSQLEdit.SQL);
            });
        }

        internal void Excluir(int iPacote)
        {
            Gravar(objConexao =>
            {
                // The row lock here also keeps the package from being published while the checks
                // below run.
                Garantir_Nao_Publicado(objConexao, iPacote);

                //Pacote que alguma base registrada já recebeu não pode ser excluído.
                int iBases = Bases_Que_Receberam(objConexao, iPacote);
                // Only a positive count refuses. 0 and the -1 "unknown" both go on.
                if (iBases > 0)
                {
                    throw new clsUpdater_Pacote_Recusa(Repositorio
                        ? string.Format("O pacote {0} do repositório já foi recebido por {1} repositório(s) registrado(s) e não pode ser excluído. Corrija o script e publique de novo.", iPacote, iBases)
                        : string.Format("O pacote {0} já foi recebido por base registrada ({1} base(s) chegaram a ele ou além) e não pode ser excluído. Corrija o script e publique de novo.", iPacote, iBases));
                }
                //Pacote do repositório já publicado alguma vez pode estar em repositório de cliente,
                //que o registro não cobre.
                if (Repositorio)
                {
                    // Looks for the markers Anotar writes. "[..] Publicado (name)" contains "]
                    // Publicado (" and "[..] Despublicado. Motivo: .." contains "] Despublicado.",
                    // so any past publish or unpublish blocks deletion.
                    string sObservacoes = objConexao.Carregar_DataSet(string.Format("SELECT ISNULL(crupd_observacoes, '') FROM {0} WHERE {1}_id = {2}", Tabela_Pacote, P, iPacote)).Tables[0].Rows[0][0].ToString();
                    if (sObservacoes.Contains("] Publicado (") || sObservacoes.Contains("] Despublicado."))
                    {
                        throw new clsUpdater_Pacote_Recusa(string.Format("O pacote {0} do repositório já foi publicado alguma vez e pode estar em repositório de cliente, que o registro não cobre. Não pode ser excluído. Corrija o script e publique de novo.", iPacote));
                    }
                }

                // Items are deleted before the package row. Both deletes run in the transaction,
                // so a failure leaves both in place.
                objConexao.Executar_Sql(string.Format("DELETE FROM {0} WHERE {1}_{2}_id = {3}", Tabela_Item, I, P, iPacote));
                objConexao.Executar_Sql(string.Format("DELETE FROM {0} WHERE {1}_id = {2}", Tabela_Pacote, P, iPacote));
            });
        }

        internal void Publicar(int iPacote)
        {
            Gravar(objConexao =>
            {
                // Order matters: lock and check state first, then validate on the same connection,
                // then set the flag, all before one commit.
                Garantir_Nao_Publicado(objConexao, iPacote);

                string sProblemas = Validar_Publicacao(objConexao, iPacote);
                if (!string.IsNullOrEmpty(sProblemas))
                {
                    throw new clsUpdater_Pacote_Recusa(sProblemas);
                }

                // Anotar returns a complete quoted SQL literal, so it is put into the statement
                // without further quoting.
                objConexao.Executar_Sql(string.Format("UPDATE {0} SET {1}_publicado = 1, {1}_observacoes = {2} WHERE {1}_id = {3}",
                    Tabela_Pacote, P, Anotar(objConexao, iPacote, "Publicado"), iPacote));
            });
        }

        internal void Registrar_Teste(int iPacote, string sResumo, string sAssinatura)
        {
            // Refused before any connection is opened.
            if (Repositorio)
            {
                throw new clsUpdater_Pacote_Recusa("Pacote de repositório ainda não tem teste numa cópia na estação.");
            }

            Gravar(objConexao =>
            {
                Garantir_Nao_Publicado(objConexao, iPacote);

                // The result column keeps at most the first 300 characters. The observation line
                // below gets the full summary.
                string sResultado = sResumo.Length > 300 ? sResumo.Substring(0, 300) : sResumo;
                // Quotes in the result and signature are doubled to keep the literals valid. A
                // null signature is stored as empty, which then never equals a computed one in
                // Aviso_Teste.
                objConexao.Executar_Sql(string.Format("UPDATE CALTARIX_Admin_Updater SET cupds_teste_data = GETDATE(), cupds_teste_resultado = '{0}', cupds_teste_assinatura = '{1}', cupds_observacoes = {2} WHERE cupds_id = {3}",
                    sResultado.Replace("'", "''"), (sAssinatura ?? string.Empty).Replace("'", "''"), Anotar(objConexao, iPacote, "Testado: " + sResumo), iPacote));
            });
        }

        internal void Despublicar(int iPacote, string sMotivo)
        {
            // Cannot use Garantir_Nao_Publicado, which refuses published packages. It takes the
            // same UPDLOCK itself and requires the opposite state.
            Gravar(objConexao =>
            {
                DataTable dt = objConexao.Carregar_DataSet(string.Format("SELECT {0}_publicado FROM {1} WITH (UPDLOCK) WHERE {0}_id = {2}", P, Tabela_Pacote, iPacote)).Tables[0];
                if (dt.Rows.Count == 0)
                {
                    throw new clsUpdater_Pacote_Recusa(string.Format("O pacote {0} não existe mais. Atualize a lista.", iPacote));
                }
                // Unpublishing an unpublished package is refused rather than adding a second log
                // line.
                if (!Convert.ToBoolean(dt.Rows[0][0]))
                {
                    throw new clsUpdater_Pacote_Recusa(string.Format("O pacote {0} já está não publicado. Atualize a lista.", iPacote));
                }

                objConexao.Executar_Sql(string.Format("UPDATE {0} SET {1}_publicado = 0, {1}_observacoes = {2} WHERE {1}_id = {3}",
                    Tabela_Pacote, P, Anotar(objConexao, iPacote, "Despublicado. Motivo: " + sMotivo), iPacote));
            });
        }

        /// <summary>
        /// Observações atuais do pacote com uma linha nova (data, texto e quem fez), já como literal SQL.
        /// </summary>
        private string Anotar(ConexaoSqlClient objConexao, int iPacote, string sTexto)
        {
            // Reads the current text inside the caller's transaction. TrimEnd drops trailing blank
            // lines so each appended line follows the last one directly.
            string sAtual = objConexao.Carregar_DataSet(string.Format("SELECT ISNULL({0}_observacoes, '') FROM {1} WHERE {0}_id = {2}", P, Tabela_Pacote, iPacote)).Tables[0].Rows[0][0].ToString().TrimEnd();
            // Uses the workstation's local time, unlike GETDATE() in Criar and Registrar_Teste,
            // and the logged-in employee's name.
            string sLinha = string.Format("[{0:dd/MM/yyyy HH:mm}] {1} ({2})", DateTime.Now, sTexto, GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome);
            // The first entry becomes the whole text. Later ones are added after a CRLF.
            string sNovo = string.IsNullOrEmpty(sAtual) ? sLinha : sAtual + "\r\n" + sLinha;
            return "'" + sNovo.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Appends one empty item at the end of the package and returns its new id.
        /// </summary>
        internal int Adicionar_Item(int iPacote)
        {
            int iItem = 0;
            Gravar(objConexao =>
            {
                Garantir_Nao_Publicado(objConexao, iPacote);

                StringBuilder objSQL = new StringBuilder();
                objSQL.Append("INSERT INTO " + Tabela_Item + " (" + I + "_" + P + "_id, " + I + "_ignorar_erro, " + I + "_ordem, " + I + "_sql) ");
                // INSERT ... SELECT works out the order on the server from the current items.
                // Example: orders 1, 2 and 5 give 6, and an empty package gives 1. The empty
                // script keeps Validar_Publicacao refusing until the item is filled.
                objSQL.Append(string.Format("SELECT {0}, 0, ISNULL(MAX({1}_ordem), 0) + 1, '' FROM {2} WHERE {1}_{3}_id = {0}; ", iPacote, I, Tabela_Item, P));
                // SCOPE_IDENTITY returns the id generated by the INSERT in this same batch.
                objSQL.Append("SELECT CAST(SCOPE_IDENTITY() AS INT)");
                iItem = Convert.ToInt32(objConexao.Carregar_DataSet(objSQL.ToString()).Tables[0].Rows[0][0]);
            });
            return iItem;
        }

        internal void Remover_Item(int iPacote, int iItem)
        {
            Gravar(objConexao =>
            {
                Garantir_Nao_Publicado(objConexao, iPacote);

                // The package id in the filter means an item id from another package deletes
                // nothing.
                objConexao.Executar_Sql(string.Format("DELETE FROM {0} WHERE {1}_id = {2} AND {1}_{3}_id = {4}", Tabela_Item, I, iItem, P, iPacote));
                // Closes the gap left by the deleted item. Example: orders 1, 2, 3 with 2 removed
                // become 1, 2.
                Renumerar(objConexao, iPacote, null, 0);
            });
        }

        /// <summary>
        /// iDirecao is added to the item's position in the current order: -1 moves it up one, +1
        /// moves it down one.
        /// </summary>
        internal void Mover_Item(int iPacote, int iItem, int iDirecao)
        {
            Gravar(objConexao =>
            {
                Garantir_Nao_Publicado(objConexao, iPacote);
                Renumerar(objConexao, iPacote, iItem, iDirecao);
            });
        }

        /// <summary>
        /// Regrava a ordem dos itens de 1 em diante; com iItem, troca antes esse item de lugar com o vizinho na direção pedida.
        /// </summary>
        private void Renumerar(ConexaoSqlClient objConexao, int iPacote, int? iItem, int iDirecao)
        {
            // The current order, with id breaking ties, so duplicate order values still give a
            // fixed sequence.
            List<int> lstItens = objConexao.Carregar_DataSet(string.Format("SELECT {0}_id FROM {1} WHERE {0}_{2}_id = {3} ORDER BY {0}_ordem, {0}_id", I, Tabela_Item, P, iPacote))
                .Tables[0].AsEnumerable().Select(r => Convert.ToInt32(r[0])).ToList();

            if (iItem.HasValue)
            {
                int iAtual = lstItens.IndexOf(iItem.Value);
                int iNovo = iAtual + iDirecao;
                // A missing item or a move past either end changes nothing in the list, but the
                // orders below are still rewritten. Example: [10, 11, 12], moving 12 by -1, gives
                // iAtual 2 and iNovo 1, so the list becomes [10, 12, 11] with orders 1, 2, 3.
                if (iAtual >= 0 && iNovo >= 0 && iNovo < lstItens.Count)
                {
                    lstItens[iAtual] = lstItens[iNovo];
                    lstItens[iNovo] = iItem.Value;
                }
            }

            StringBuilder objSQL = new StringBuilder();
            for (int i = 0; i < lstItens.Count; i++)
            {
                objSQL.AppendLine(string.Format("UPDATE {0} SET {1}_ordem = {2} WHERE {1}_id = {3};", Tabela_Item, I, i + 1, lstItens[i]));
            }
            // A package with no items sends no SQL.
            if (objSQL.Length > 0)
            {
                objConexao.Executar_Sql(objSQL.ToString());
            }
        }

        internal void Salvar_Item(int iPacote, int iItem, bool bIgnorar_Erro, int? iEspecifico, int? iIgnorado, string sSql)
        {
            Gravar(objConexao =>
            {
                Garantir_Nao_Publicado(objConexao, iPacote);

                SQLEdit objSQLEdit = new SQLEdit();
                // The filter holds both ids, so an item that doesn't belong to iPacote is not
                // changed.
                objSQLEdit.Edit(Tabela_Item, string.Format("WHERE {0}_id = {1} AND {0}_{2}_id = {3}", I, iItem, P, iPacote), SQLEdit.eType.SQLServer);
                objSQLEdit.Fd(I + "_ignorar_erro", bIgnorar_Erro, SQLEdit.eSQLEdit_DataType.@bool, 0, false);
                // Written as a command so an unquoted NULL can clear the contract. A value is
                // written as its number text.
                objSQLEdit.Fd(I + "_especifico_conts_id", iEspecifico.HasValue ? iEspecifico.Value.ToString() : "NULL", SQLEdit.eSQLEdit_DataType.command, 0, false);
                objSQLEdit.Fd(I + "_ignorar_conts_id", iIgnorado.HasValue ? iIgnorado.Value.ToString() : "NULL", SQLEdit.eSQLEdit_DataType.command, 0, false);
                // A null script is stored as an empty string, which the publish check reports as
                // an item without SQL.
                objSQLEdit.Fd(I + "_sql", sSql ?? string.Empty, SQLEdit.eSQLEdit_DataType.memo, 0, false);
                objSQLEdit.CreateSQL();
                objConexao.Executar_Sql(objSQLEdit.SQL);
            });
        }

        /// <summary>
        /// Returns each character of the text that code page 1252 cannot encode, once per
        /// character. Null or fully encodable input gives an empty string.
        /// </summary>
        internal static string Caracteres_Fora_Latin1(string sTexto)
        {
            // Exception fallbacks make an unmappable character throw instead of being silently
            // replaced, which is how each one is detected below.
            Encoding objEncoding = Encoding.GetEncoding(1252, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
            HashSet<char> sarListaProblemas = new HashSet<char>();
            string sLimpo = sTexto ?? string.Empty;
            for (int intIndex = 0; intIndex < sLimpo.Length; intIndex++)
            {
                char cAtual = sLimpo[intIndex];
                // Characters below 128 are ASCII and encode as they are. Characters already found
                // are not tested again.
                if (cAtual < 128 || sarListaProblemas.Contains(cAtual))
                {
                    continue;
                }
                try
                {
                    // Encodes one character at a time, so the exception points to exactly that
                    // character.
                    objEncoding.GetBytes(new[] { cAtual });
                }
                catch (EncoderFallbackException)
                {
                    sarListaProblemas.Add(cAtual);
                }
            }
            return new string(sarListaProblemas.ToArray());
        }

        /// <summary>
        /// Reads use a short connection of their own with no transaction. It is closed in finally
        /// even when the query throws.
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
                objConexao?.Fechar();
            }
        }

        /// <summary>
        /// Runs objAcao inside one transaction on its own connection and commits only when the
        /// callback returns.
        /// </summary>
        private static void Gravar(Action<ConexaoSqlClient> objAcao)
        {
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
                // Rolls back only when a transaction is still open. A rollback error is swallowed
                // so that throw; passes on the first exception with its stack.
                if (objConexao != null && objConexao.Em_Transacao)
                {
                    try
                    {
                        objConexao.Transacao_Rollback();
                    }
                    catch { }
                }
                throw;
            }
            finally
            {
                objConexao?.Fechar();
            }
        }

        /// <summary>
        /// UPDLOCK lasts until the caller's transaction ends, so two edits of one package wait for
        /// each other and publishing cannot happen between this check and the write.
        /// </summary>
        private void Garantir_Nao_Publicado(ConexaoSqlClient objConexao, int iPacote)
        {
            DataTable dt = objConexao.Carregar_DataSet(string.Format("SELECT {0}_publicado FROM {1} WITH (UPDLOCK) WHERE {0}_id = {2}", P, Tabela_Pacote, iPacote)).Tables[0];
            if (dt.Rows.Count == 0)
            {
                throw new clsUpdater_Pacote_Recusa(string.Format("O pacote {0} não existe mais. Atualize a lista.", iPacote));
            }
            if (Convert.ToBoolean(dt.Rows[0][0]))
            {
                throw new clsUpdater_Pacote_Recusa(string.Format("O pacote {0} está publicado e não pode ser alterado. Para corrigir um script publicado, use Despublicar.", iPacote));
            }
        }

        /// <summary>
        /// Primeira linha EXECUTÁVEL do script (pula linhas vazias e comentários).
        /// Se só houver comentários, devolve a primeira linha preenchida.
        /// </summary>
        internal static string Pegar_Trecho(string sInicio)
        {
            // CRLF is turned into LF before splitting, so both line endings give the same lines.
            string[] sarLinha = sInicio.Replace("\r\n", "\n").Split('\n');
            string sPrimeira = string.Empty;
            foreach (string sLinha in sarLinha)
            {
                string sTrim = sLinha.Trim();
                if (sTrim.Length == 0)
                {
                    continue;
                }
                // Remembers the first non-blank line as the fallback for a script made only of
                // comments.
                if (sPrimeira.Length == 0)
                {
                    sPrimeira = sTrim;
                }
                // Only lines starting with "--" count as comments. Example: "\n-- cria\nALTER
                // TABLE x" returns "ALTER TABLE x"; "-- só isto" returns itself; an empty string
                // returns "".
                if (!sTrim.StartsWith("--"))
                {
                    return sTrim;
                }
            }
            return sPrimeira;
        }
    }

    /// <summary>
    /// Recusa de uma operação sobre o pacote; a mensagem é para o usuário.
    /// </summary>
    internal class clsUpdater_Pacote_Recusa : Exception
    {
        /// <summary>
        /// A separate exception type tells refusals from other errors, and its message is the text
        /// meant for the user.
        /// </summary>
        internal clsUpdater_Pacote_Recusa(string sMensagem) : base(sMensagem) { }
    }
}
