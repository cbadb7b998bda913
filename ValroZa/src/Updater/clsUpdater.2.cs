/*
 * Connects to one client database, reads who it belongs to, its SQL Server details and its package
 * history, and then finds the matching contract on the CALTARIXAdmin connection to judge whether
 * the database looks like production. Montar_Plano turns the pending packages of the main database
 * and of each repository into plan lines, and Classificar marks each line as run, skip or held in
 * the queue. Aplicar consumes a context filled by Conectar and a plan from Montar_Plano. It opens
 * an execution record, raises the compatibility level, commits each package in its own transaction
 * together with its row in the updates table, reimports menus and directives, and runs a
 * procedures file batch by batch. It then closes the record with the log it accumulated. Every
 * message goes to the CALTARIX_Log event, and during Aplicar it is also appended to
 * myLog_Execucao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Diagnostics;
using CALTARIX;
using ValroZa.Sessao;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using BriveVan.Componentes.SQL_Editor;

namespace ValroZa.Updater
{
    // Aplica os pacotes do Updater na base do cliente, cada pacote numa transação própria.
    // O que foi aplicado antes de um erro não é desfeito.
    internal class clsUpdater
    {
        // Timeout de cada lote, em segundos
        private const int cntTimeout_Lote = 1800;

        // Tamanho do resumo do SQL de cada item
        private const int cntTamanho_Resumo = 150;

        // A cada quantos lotes de procedures o andamento é avisado
        private const int cntProcedures_Aviso_A_Cada = 500;

        // Compatibilidade mínima do ATMOS
        private const int cntCompat_Minima = 140;

        /// <summary>
        /// Raised synchronously from Registrar and Substituir_Ultimo for every message, including
        /// those from Conectar and Montar_Plano that are not kept in myLog_Execucao; the extra true
        /// argument from Substituir_Ultimo tells the listener to overwrite its last line.
        /// </summary>
        public event EventHandler<clsUpdater_Log_EventArgs> CALTARIX_Log;

        // Abre conexão com o banco alvo, testa a porta antes, lê contrato/compatibilidade e importa a licença
        public clsUpdater_Contexto Conectar(clsDatabase objBase, bool bImportar_Licenca = true)
        {
            // The context is returned even when a step fails, with Conectado left false, so the
            // caller can still read whatever Ler_Base or Ler_CALTARIX_Admin managed to fill in
            // before stopping.
            clsUpdater_Contexto objRetorno = new clsUpdater_Contexto() { Base = objBase };

            // Everything that reads GlobalUtil.Logon below (database name, connection strings)
            // runs while this scope for objBase is open, and the scope is disposed before
            // Conectado is set.
            using (clsUpdater_Escopo_Conexao objEscopo = new clsUpdater_Escopo_Conexao(objBase))
            {
                // This is the configured name; Ler_Base replaces it with DB_NAME() as reported by
                // the server, and that reported name is what later queries and the execution
                // record use.
                objRetorno.Banco = GlobalUtil.Logon.SQL_Banco_Dados;
                objRetorno.Servidor_Informado = objEscopo.Servidor;

                // The order is required: Ler_CALTARIX_Admin needs the Licenca_ID, SQL_Servername,
                // SQL_Maquina and Banco filled by Ler_Base, and Importar_Licenca needs the
                // Licenca_Validade read by Ler_CALTARIX_Admin.
                if (!Ler_Base(objRetorno)) return objRetorno;

                if (!Ler_CALTARIX_Admin(objRetorno)) return objRetorno;

                // A failed licence import is only logged as an error inside Importar_Licenca and
                // does not stop the connection from being marked as made.
                if (bImportar_Licenca) Importar_Licenca(objRetorno);
            }

            // Ler_Base returns true even when the database has no successful row in
            // CALTARIX_Updates, so a context can be Conectado with Versao_Atual null;
            // Planejar_Banco is where that case stops the main database plan.
            objRetorno.Conectado = true;
            return objRetorno;
        }

        // Lê a licença, o servidor, a compatibilidade, a versão do SQL Server e o CALTARIX_Updates da base do cliente
        private bool Ler_Base(clsUpdater_Contexto objContexto)
        {
            // Logged as Andamento so that the later Substituir_Ultimo call with ": OK" can
            // overwrite this line on screen.
            Registrar("Conectando a " + objContexto.Banco + " em " + objContexto.Servidor_Informado + ": aguarde...", eUpdater_Log_Tipo.Andamento);

            // Testar_Porta returns an error text, or an empty one when the server answered; a
            // non-empty text ends the connection attempt before any SQL connection object is
            // created.
            string sErro_Porta = Testar_Porta(objContexto.Servidor_Informado);
            if (!string.IsNullOrEmpty(sErro_Porta))
            {
                Registrar(sErro_Porta, eUpdater_Log_Tipo.Erro);
                return false;
            }

            ConexaoSqlClient myConexao = null;

            try
            {
                // Same connection string as the application's logon, passed through
                // Ajustar_Timeout for this server; it is closed in the finally block on every
                // path, including the early returns.
                myConexao = new ConexaoSqlClient(Ajustar_Timeout(GlobalUtil.Logon.String_Conexao, objContexto.Servidor_Informado));

                // Sem a licença da empresa da base não dá para achar o contrato
                clsEmpresa objEmpresa = new clsEmpresa(null, myConexao);

                // Both a company that fails to load and one with a blank ID_Licenca end here,
                // because the contract lookup in Ler_CALTARIX_Admin is keyed only by that licence.
                if (!objEmpresa.Carregar() || string.IsNullOrWhiteSpace(objEmpresa.ID_Licenca))
                {
                    Registrar("A base " + objContexto.Banco + " não tem empresa com licença cadastrada, e sem a licença não dá para achar o contrato. Confira se a base é mesmo do ATMOS", eUpdater_Log_Tipo.Erro);
                    return false;
                }

                // Upper-cased once here so the later Carregar_Por_Licenca lookup and every log
                // message use the same form of the ID.
                objContexto.Licenca_ID = objEmpresa.ID_Licenca.ToUpper();

                // @@SERVERNAME gives the server and instance name, and ComputerNamePhysicalNetBIOS
                // gives the physical host; Classificar_Ambiente compares the latter with
                // Environment.MachineName and uses the former to match reports and declarations.
                DataSet dsInfo = myConexao.Carregar_DataSet("SELECT @@SERVERNAME AS Servername, CAST(SERVERPROPERTY('ComputerNamePhysicalNetBIOS') AS VARCHAR(128)) AS Maquina, DB_NAME() AS Banco");
                objContexto.SQL_Servername = dsInfo.Tables[0].Rows[0]["Servername"].ToString();
                objContexto.SQL_Maquina = dsInfo.Tables[0].Rows[0]["Maquina"].ToString();
                objContexto.Banco = dsInfo.Tables[0].Rows[0]["Banco"].ToString();

                // Runs before the compatibility query and swallows its own failures, so a missing
                // permission on the session views or on msdb only leaves indicators empty and
                // never fails the connection.
                Ler_Indicios(objContexto, myConexao);

                // PARSENAME(..., 4) takes the first of four dot-separated parts of ProductVersion,
                // the major version; for a version starting "15." the major is 15, so
                // Compat_Maximo below becomes 15 × 10 = 150.
                dsInfo = myConexao.Carregar_DataSet("SELECT (SELECT compatibility_level FROM sys.databases WHERE name = DB_NAME()) AS Compat, CAST(PARSENAME(CAST(SERVERPROPERTY('ProductVersion') AS VARCHAR(32)), 4) AS INT) AS Versao_Major, CAST(SERVERPROPERTY('ProductVersion') AS VARCHAR(32)) AS Versao");
                objContexto.Compat_Atual = Convert.ToInt32(dsInfo.Tables[0].Rows[0]["Compat"]);
                // Compat_Maximo is the highest compatibility level this SQL Server accepts,
                // derived as major × 10; Elevar_Compatibilidade raises the database to it during
                // Aplicar.
                objContexto.Compat_Maximo = Convert.ToInt32(dsInfo.Tables[0].Rows[0]["Versao_Major"]) * 10;
                objContexto.SQL_Versao = dsInfo.Tables[0].Rows[0]["Versao"].ToString();

                // The current version is the highest package number recorded with updt_sucesso =
                // 1; rows of failed attempts are ignored, so a package that only ever failed does
                // not count as applied.
                dsInfo = myConexao.Carregar_DataSet("SELECT TOP 1 updt_pkey, updt_data_update FROM CALTARIX_Updates WHERE updt_sucesso = 1 ORDER BY updt_pkey DESC");
                // Null when no successful row exists; that null is what makes Planejar_Banco
                // refuse to plan the main database.
                objContexto.Versao_Atual = dsInfo.Tables[0].Rows.Count == 0 ? null : (int?)Convert.ToInt32(dsInfo.Tables[0].Rows[0]["updt_pkey"]);
                if (dsInfo.Tables[0].Rows.Count > 0) objContexto.Versao_Atual_Data = Convert.ToDateTime(dsInfo.Tables[0].Rows[0]["updt_data_update"]);

                // Overwrites the "aguarde" line now that the identity, compatibility and version
                // reads have all succeeded.
                Substituir_Ultimo("Conectando a " + objContexto.Banco + " em " + objContexto.Servidor_Informado + ": OK", eUpdater_Log_Tipo.OK);

                // Aviso_Compat_Baixa is computed by the context itself; it is logged as a warning
                // only when it is non-empty.
                if (!string.IsNullOrEmpty(objContexto.Aviso_Compat_Baixa))
                {
                    Registrar(objContexto.Aviso_Compat_Baixa, eUpdater_Log_Tipo.Aviso);
                }

                // Informational only: nothing is altered here, the ALTER DATABASE runs in
                // Elevar_Compatibilidade once Aplicar starts.
                if (objContexto.Compat_Atual < objContexto.Compat_Maximo)
                {
                    Registrar("Compatibilidade da base: " + SQLRestore.Descrever_Compat(objContexto.Compat_Atual) + ". Ao aplicar, sobe para " + SQLRestore.Descrever_Compat(objContexto.Compat_Maximo) + ", a máxima deste SQL Server", eUpdater_Log_Tipo.Aviso);
                }

                // Logged as an error but the method still returns true, so the contract lookup and
                // environment classification still run for a database without history.
                if (!objContexto.Versao_Atual.HasValue)
                {
                    Registrar("Esta base não tem histórico de atualização: a tabela CALTARIX_Updates está vazia ou não tem nenhuma atualização com sucesso. Sem isso não dá para saber de qual pacote partir, e a base não será atualizada. Confira se a base é mesmo do ATMOS e, se for, registre em CALTARIX_Updates o último pacote que ela já tem", eUpdater_Log_Tipo.Erro);
                }

                return true;
            }
            catch (Exception myexception)
            {
                // If the failure happened before the DB_NAME() read, objContexto.Banco still holds
                // the configured name taken from GlobalUtil.Logon.
                Registrar("Não foi possível ler a base " + objContexto.Banco + ". " + myexception.Message, eUpdater_Log_Tipo.Erro);
                return false;
            }
            finally
            {
                if (myConexao != null) myConexao.Fechar();
            }
        }

        // Sinais de produção: sistema operacional e edição do SQL Server, outras estações conectadas
        // e o último restore da base. Uma falha aqui não impede a conexão
        private void Ler_Indicios(clsUpdater_Contexto objContexto, ConexaoSqlClient objConexao)
        {
            try
            {
                // The three reads below are independent try blocks, so a failure in one (for
                // example no access to msdb) does not stop the others from filling their fields.
                DataSet dsTexto = objConexao.Carregar_DataSet("SELECT @@VERSION AS Versao, CAST(SERVERPROPERTY('Edition') AS VARCHAR(128)) AS Edicao");
                string sVersao = dsTexto.Tables[0].Rows[0]["Versao"].ToString();
                // @@VERSION ends with " on " followed by the operating system; the text after the
                // last occurrence is kept, so a string ending "... on Windows Server ..." yields
                // "Windows Server ...", which Listar_Indicios looks for.
                int iOnde = sVersao.LastIndexOf(" on ", StringComparison.OrdinalIgnoreCase);
                // When " on " is not found the field becomes empty, and Listar_Indicios then adds
                // no operating system indicator.
                objContexto.SQL_Windows = iOnde < 0 ? string.Empty : sVersao.Substring(iOnde + 4).Trim();
                objContexto.SQL_Edicao = dsTexto.Tables[0].Rows[0]["Edicao"].ToString();
            }
            catch { }

            try
            {
                // Counts distinct host names of other user sessions on this same database, leaving
                // out blank names and this station's HOST_NAME(); three sessions from two other
                // machines give 2.
                objContexto.Outras_Estacoes = Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(DISTINCT host_name) FROM sys.dm_exec_sessions WHERE database_id = DB_ID() AND is_user_process = 1 AND ISNULL(host_name, '') <> '' AND host_name <> HOST_NAME()"));
            }
            catch { objContexto.Outras_Estacoes = 0; }

            try
            {
                // MAX over an empty set returns NULL, which becomes a null Ultimo_Restore meaning
                // the database was never restored on this server.
                object oId = objConexao.Pegar_Campo("SELECT MAX(restore_date) FROM msdb.dbo.restorehistory WHERE destination_database_name = DB_NAME()");
                objContexto.Ultimo_Restore = oId == null || oId == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(oId);
                // Restore_Lido records whether the restore date could be read at all;
                // Ler_Declaracao refuses any declaration when it is false, because without the
                // date it cannot tell whether a restore came after the declaration.
                objContexto.Restore_Lido = true;
            }
            catch { objContexto.Restore_Lido = false; }
        }

        // Lê o contrato da licença no servidor da CALTARIX, a validade da licença e as versões disponíveis
        private bool Ler_CALTARIX_Admin(clsUpdater_Contexto objContexto)
        {
            Registrar("Buscando o contrato da licença " + objContexto.Licenca_ID + ": aguarde...", eUpdater_Log_Tipo.Andamento);

            ConexaoSqlClient myConexao = null;

            try
            {
                // Connection to the admin database from GlobalUtil.CALTARIXAdmin; it stays open
                // through Classificar_Ambiente, which queries it too, and is closed in finally.
                myConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                clsCALTARIX_Admin_Contrato_Servico objContrato_Loja = new clsCALTARIX_Admin_Contrato_Servico(null, myConexao);
                objContrato_Loja.Licenca_ID = objContexto.Licenca_ID;

                // A licence that is not in the pool ends the lookup with an error, so Conectar
                // returns with Conectado false and no licence import.
                if (!objContrato_Loja.Carregar_Por_Licenca())
                {
                    Registrar("A licença " + objContexto.Licenca_ID + " desta base não foi encontrada no pool de licenças da CALTARIX Sistemas. Confira a licença cadastrada na empresa da base", eUpdater_Log_Tipo.Erro);
                    return false;
                }

                // Contrato_ID is concatenated as an integer into several later queries (Info_BD,
                // Updater_Execucao, menu schemes and directives), so it must be set before
                // Classificar_Ambiente runs.
                objContexto.Contrato_ID = Convert.ToInt32(objContrato_Loja.ID);
                objContexto.Contrato_Numero = objContrato_Loja.Numero;

                if (objContrato_Loja.Cliente != null)
                {
                    objContexto.Razao_Social = objContrato_Loja.Cliente.Razao_Social;
                    // When the contract has no Cliente, Razao_Social and Endereco are left as they
                    // were; a missing commercial address gives an empty Endereco.
                    objContexto.Endereco = objContrato_Loja.Cliente.Endereco_Comercial == null ? string.Empty : objContrato_Loja.Cliente.Endereco_Comercial.Endereco_Completo;
                }

                try
                {
                    // DateTime.MinValue and any exception both leave Licenca_Validade null, and
                    // Importar_Licenca then skips the import with a warning instead of writing a
                    // date.
                    DateTime dValidade = GlobalUtil.CALTARIXAdmin.Pegar_Validade_Licenca(myConexao, objContrato_Loja.Licenca);
                    objContexto.Licenca_Validade = dValidade == DateTime.MinValue ? (DateTime?)null : dValidade;
                }
                catch
                {
                    objContexto.Licenca_Validade = null;
                }

                Substituir_Ultimo("Buscando o contrato da licença " + objContexto.Licenca_ID + ": OK", eUpdater_Log_Tipo.OK);

                // Versao_Disponivel is the highest package number published to the admin database,
                // 0 when the table is empty; MAX returns NULL for an empty table, hence the DBNull
                // check.
                object oAux = myConexao.Pegar_Campo("SELECT MAX(cupds_id) FROM CALTARIX_Admin_Updater");
                objContexto.Versao_Disponivel = oAux == null || oAux == DBNull.Value ? 0 : Convert.ToInt32(oAux);

                oAux = myConexao.Pegar_Campo("SELECT MAX(crupd_id) FROM CALTARIX_Admin_Repositorio_Updater");
                objContexto.Versao_Repositorio_Disponivel = oAux == null || oAux == DBNull.Value ? 0 : Convert.ToInt32(oAux);

                // Classification needs both the context read by Ler_Base and the contract ID just
                // loaded, and it uses the still-open admin connection.
                Classificar_Ambiente(objContexto, myConexao);
                // Only Copia_Estacao and Producao log as OK; Declarado, Producao_Provavel and
                // Nao_Identificado log as warnings so the operator notices that the environment
                // rests on weaker evidence.
                Registrar("Ambiente: " + objContexto.Ambiente_Descricao + " (" + objContexto.Ambiente_Motivo + ")",
                    objContexto.Ambiente == eUpdater_Ambiente.Copia_Estacao || objContexto.Ambiente == eUpdater_Ambiente.Producao ? eUpdater_Log_Tipo.OK : eUpdater_Log_Tipo.Aviso);

                return true;
            }
            catch (Exception myexception)
            {
                Registrar("Não foi possível consultar o servidor da CALTARIX Sistemas (contrato e versões disponíveis). " + myexception.Message, eUpdater_Log_Tipo.Erro);
                return false;
            }
            finally
            {
                if (myConexao != null) myConexao.Fechar();
            }
        }

        // Diz onde a base está, pela evidência mais forte para a mais fraca
        private void Classificar_Ambiente(clsUpdater_Contexto objContexto, ConexaoSqlClient objConexao_CALTARIXAdmin)
        {
            // Compares the physical host of the SQL Server with the machine running this code,
            // ignoring case; a match means the database is on this station.
            bool bMaquina_SQL = string.Equals(objContexto.SQL_Maquina, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
            string sMaquina_Texto = string.Empty;

            if (bMaquina_SQL)
            {
                // A station-local server counts as a station copy only when clsBloqueio_Sessao
                // reports this machine as the secure one; that is the strongest evidence, and
                // classification ends here.
                if (clsBloqueio_Sessao.Maquina_Segura)
                {
                    objContexto.Ambiente = eUpdater_Ambiente.Copia_Estacao;
                    objContexto.Ambiente_Motivo = "SQL Server nesta estação, que é a sua máquina segura";
                    return;
                }

                // Kept only to explain the result if nothing else classifies the database; the
                // checks below still run as for a remote server.
                sMaquina_Texto = "SQL Server nesta máquina, mas ela não é a sua máquina segura aprovada";
            }

            // Next strongest evidence: a row in CALTARIX_Admin_Contrato_Servico_Info_BD for this
            // contract with this server name and database name means the client's service reports
            // this database, so it is production.
            StringBuilder mySQL = new StringBuilder();
            mySQL.Append("SELECT COUNT(*) ");
            mySQL.Append("FROM CALTARIX_Admin_Contrato_Servico_Info_BD ");
            mySQL.Append("WHERE cifdb_conts_id = " + objContexto.Contrato_ID.ToString() + " ");
            // Single quotes are doubled because the names are embedded as SQL string literals.
            mySQL.Append("AND cifdb_servername = '" + objContexto.SQL_Servername.Replace("'", "''") + "' ");
            mySQL.Append("AND cifdb_db_name = '" + objContexto.Banco.Replace("'", "''") + "'");

            if (Convert.ToInt32(objConexao_CALTARIXAdmin.Pegar_Campo(mySQL.ToString())) > 0)
            {
                objContexto.Ambiente = eUpdater_Ambiente.Producao;
                objContexto.Ambiente_Motivo = "o serviço do cliente reporta esta base";
                return;
            }

            // Third level: a technician's earlier declaration, valid only under the restore rule
            // in Ler_Declaracao.
            if (Ler_Declaracao(objContexto, objConexao_CALTARIXAdmin))
            {
                objContexto.Ambiente = eUpdater_Ambiente.Declarado;
                // Declarado_Em is assigned whenever Ler_Declaracao returns true, so .Value is set
                // here; the motive reads like "<technician> declarou em 05/03 14:20 que é a base
                // de produção".
                objContexto.Ambiente_Motivo = objContexto.Declarado_Por + " declarou em " + objContexto.Declarado_Em.Value.ToString("dd/MM/yyyy HH:mm") + " que " + (objContexto.Declarado_Producao ? "é a base de produção" : "não é a base de produção");
                return;
            }

            // Last level: indicators from the server itself; any indicator makes the database
            // probably production, and the motive joins them with commas.
            List<string> lIndicios = Listar_Indicios(objContexto);

            if (lIndicios.Count > 0)
            {
                objContexto.Ambiente = eUpdater_Ambiente.Producao_Provavel;
                objContexto.Ambiente_Motivo = string.Join(", ", lIndicios);
            }
            else
            {
                // Os avisos (máquina errada, Developer) entram no motivo mesmo quando o ambiente não é identificado
                objContexto.Ambiente = eUpdater_Ambiente.Nao_Identificado;

                // The motive always contains "nenhum indício de produção", preceded by the
                // wrong-machine note when the server is local but not the secure machine and
                // followed by "edição Developer" when that applies.
                List<string> lDesconhecida = new List<string>();
                if (!string.IsNullOrEmpty(sMaquina_Texto)) lDesconhecida.Add(sMaquina_Texto);
                lDesconhecida.Add("nenhum indício de produção");
                if (objContexto.SQL_Edicao.IndexOf("Developer", StringComparison.OrdinalIgnoreCase) >= 0) lDesconhecida.Add("edição Developer");
                objContexto.Ambiente_Motivo = string.Join(", ", lDesconhecida);
            }
        }

        // O que um técnico já declarou ao aplicar um pacote neste banco. Vale só se a declaração é
        // deste SQL Server e base, e se foi feita depois do último restore
        private bool Ler_Declaracao(clsUpdater_Contexto objContexto, ConexaoSqlClient objConexao_CALTARIXAdmin)
        {
            // Without a readable restore date the declaration cannot be checked against a later
            // restore, so it is not used at all.
            if (!objContexto.Restore_Lido) return false;

            StringBuilder mySQL = new StringBuilder();
            // Picks the most recent finished execution (highest cupex_id) for this contract on the
            // same server name, physical machine and database, among classifications T, P and D.
            mySQL.Append("SELECT TOP 1 cupex_producao, cupex_fim, ISNULL(US.cuse_alia, '') AS Tecnico ");
            mySQL.Append("FROM CALTARIX_Admin_Updater_Execucao ");
            // LEFT JOINs keep the execution row even when its session or user row is missing; the
            // technician then comes back as an empty string and is written as "um técnico".
            mySQL.Append("LEFT JOIN CALTARIX_Sessao SS ON SS.sessa_id = cupex_sessa_id ");
            mySQL.Append("LEFT JOIN CALTARIX_User US ON US.cuse_pkey = SS.sessa_cuse_fkey ");
            mySQL.Append("WHERE cupex_conts_id = " + objContexto.Contrato_ID.ToString() + " ");
            mySQL.Append("AND cupex_sql_servername = '" + objContexto.SQL_Servername.Replace("'", "''") + "' ");
            mySQL.Append("AND cupex_sql_maquina = '" + objContexto.SQL_Maquina.Replace("'", "''") + "' ");
            mySQL.Append("AND cupex_banco = '" + objContexto.Banco.Replace("'", "''") + "' ");
            mySQL.Append("AND cupex_classificacao IN ('T', 'P', 'D') ");
            // Executions without cupex_fim are left out; cupex_fim is set by Fechar_Registro, so
            // runs whose record was never closed do not count as declarations.
            mySQL.Append("AND cupex_fim IS NOT NULL ");
            mySQL.Append("ORDER BY cupex_id DESC");

            DataSet dsTecnico;

            // A failed query is treated the same as having no declaration, and classification
            // falls through to the indicators.
            try
            {
                dsTecnico = objConexao_CALTARIXAdmin.Carregar_DataSet(mySQL.ToString());
            }
            catch
            {
                return false;
            }

            if (dsTecnico.Tables[0].Rows.Count == 0) return false;

            DataRow dr = dsTecnico.Tables[0].Rows[0];
            DateTime dDeclarado_Em = Convert.ToDateTime(dr["cupex_fim"]);

            // A restore after the declaration means the database may be a different copy, so the
            // declaration is dropped; declared at 10:00 and restored at 11:00 gives false, while
            // equal times keep the declaration.
            if (objContexto.Ultimo_Restore.HasValue && objContexto.Ultimo_Restore.Value > dDeclarado_Em) return false;

            objContexto.Declarado_Producao = Convert.ToBoolean(dr["cupex_producao"]);
            objContexto.Declarado_Em = dDeclarado_Em;
            objContexto.Declarado_Por = string.IsNullOrEmpty(dr["Tecnico"].ToString()) ? "um técnico" : dr["Tecnico"].ToString();

            return true;
        }

        // Edição Developer não tem indício de produção; Windows Server, outras estações conectadas
        // e edição paga (em servidor remoto, se for o único sinal) são indícios
        private static List<string> Listar_Indicios(clsUpdater_Contexto objContexto)
        {
            List<string> lRetorno = new List<string>();

            // Developer edition returns an empty list at once, even when Windows Server or other
            // connected stations would otherwise count as indicators.
            if (objContexto.SQL_Edicao.IndexOf("Developer", StringComparison.OrdinalIgnoreCase) >= 0) return lRetorno;

            if (objContexto.SQL_Windows.IndexOf("Windows Server", StringComparison.OrdinalIgnoreCase) >= 0) lRetorno.Add(objContexto.SQL_Windows);
            // Any other connected station is an indicator; the text is singular for exactly one
            // station and plural otherwise.
            if (objContexto.Outras_Estacoes > 0) lRetorno.Add(objContexto.Outras_Estacoes == 1 ? "1 outra estação conectada na base" : objContexto.Outras_Estacoes.ToString() + " outras estações conectadas na base");

            // A paid edition is one whose name contains Standard or Enterprise; it counts alone
            // only when the server is remote, and otherwise it is appended to indicators already
            // found.
            bool bPaga = objContexto.SQL_Edicao.IndexOf("Standard", StringComparison.OrdinalIgnoreCase) >= 0 || objContexto.SQL_Edicao.IndexOf("Enterprise", StringComparison.OrdinalIgnoreCase) >= 0;
            // Example: Standard edition, no Windows Server and no other stations gives one
            // indicator on a remote server but an empty list on a local one, which ends as
            // Nao_Identificado.
            if (bPaga && lRetorno.Count == 0 && !Servidor_Local(objContexto.Servidor_Informado)) lRetorno.Add("edição " + objContexto.SQL_Edicao + " em servidor remoto");
            else if (bPaga && lRetorno.Count > 0) lRetorno.Add("edição " + objContexto.SQL_Edicao);

            return lRetorno;
        }

        // Grava no servidor a validade da licença do contrato
        private void Importar_Licenca(clsUpdater_Contexto objContexto)
        {
            // Licenca_Validade is null when the pool has no date or the lookup failed in
            // Ler_CALTARIX_Admin; nothing is written to the server then.
            if (!objContexto.Licenca_Validade.HasValue)
            {
                Registrar("O contrato não tem validade no pool de licenças da CALTARIX Sistemas, então a licença do servidor não foi atualizada", eUpdater_Log_Tipo.Aviso);
                return;
            }

            Registrar("Importando a licença para o servidor: aguarde...", eUpdater_Log_Tipo.Andamento);

            ConexaoSqlClient myConexao = null;

            try
            {
                // Opened with String_Conexao_Master instead of the database's own connection
                // string, adjusted with Ajustar_Timeout for the same server.
                myConexao = new ConexaoSqlClient(Ajustar_Timeout(GlobalUtil.Logon.String_Conexao_Master, objContexto.Servidor_Informado));
                GlobalUtil.CALTARIXAdmin.Atualizar_Licenca(myConexao, objContexto.Licenca_Validade.Value);
                Substituir_Ultimo("Licença importada para o servidor. Expira em " + objContexto.Licenca_Validade.Value.ToString("dd/MM/yyyy"), eUpdater_Log_Tipo.OK);
            }
            catch (Exception myexception)
            {
                // Logged as an error, yet Conectar still marks the context as connected, because
                // the import is a side step of connecting.
                Registrar("Não foi possível importar a licença para o servidor. " + myexception.Message, eUpdater_Log_Tipo.Erro);
            }
            finally
            {
                if (myConexao != null) myConexao.Fechar();
            }
        }

        /// <summary>
        /// Delegates to SQLConexao_Rapida; Ler_Base reads a non-empty result as the error text to
        /// log.
        /// </summary>
        internal static string Testar_Porta(string sServidor) => SQLConexao_Rapida.Testar_Porta(sServidor);

        internal static string Ler_Valor_Xml(string sValor) => SQLConexao_Rapida.Ler_Valor_Xml(sValor);

        /// <summary>
        /// Reads the configured databases from the XML in the application's startup folder and
        /// returns, in file order, only those SQLConexao_Rapida.Pertence_Estacao accepts.
        /// </summary>
        internal static List<clsDatabase> Ler_Bases()
        {
            List<clsDatabase> lRetorno = new List<clsDatabase>();

            foreach (clsDatabase objBase in GlobalUtil.Logon.Ler_XML(System.Windows.Forms.Application.StartupPath))
            {
                // Só as bases desta estação
                if (!SQLConexao_Rapida.Pertence_Estacao(objBase)) continue;

                lRetorno.Add(objBase);
            }

            return lRetorno;
        }

        internal static string Ajustar_Timeout(string sString_Conexao, string sServidor) => SQLConexao_Rapida.Ajustar_Timeout(sString_Conexao, sServidor);

        /// <summary>
        /// Used by Listar_Indicios to decide whether a paid edition on its own counts as a
        /// production indicator.
        /// </summary>
        internal static bool Servidor_Local(string sServidor) => SQLConexao_Rapida.Servidor_Local(sServidor);

        // Log da execução, na ordem em que aconteceu, gravado no fim (ver Fechar_Registro)
        private StringBuilder myLog_Execucao = null;
        /// <summary>
        /// Set by any step that finishes with warnings (held package, failed compatibility raise,
        /// ignored item error, failed procedure batch); Aplicar resets it at the start and turns an
        /// otherwise clean run into 'R'.
        /// </summary>
        private bool myHouve_Ressalva = false;

        // Número da execução registrada (cupex_id)
        public int Ultima_Execucao_ID { get; private set; } = 0;

        /// <summary>
        /// Appends to the execution log when one is open and then raises CALTARIX_Log, so the
        /// screen and the stored log receive the same text in the same order.
        /// </summary>
        private void Registrar(string sMensagem, eUpdater_Log_Tipo eTipo)
        {
            Acumular(sMensagem, eTipo);
            CALTARIX_Log?.Invoke(this, new clsUpdater_Log_EventArgs(sMensagem, eTipo));
        }

        // Troca de fase ("...: aguarde...", "...: OK") substitui a última linha na tela
        private void Substituir_Ultimo(string sMensagem, eUpdater_Log_Tipo eTipo)
        {
            Acumular(sMensagem, eTipo);
            CALTARIX_Log?.Invoke(this, new clsUpdater_Log_EventArgs(sMensagem, eTipo, true));
        }

        /// <summary>
        /// myLog_Execucao is non-null only while Aplicar runs, so messages from Conectar and
        /// Montar_Plano reach the screen but never the stored log.
        /// </summary>
        private void Acumular(string sMensagem, eUpdater_Log_Tipo eTipo)
        {
            // Each line gets the local time and the upper-cased type, for example "05/03 14:20:07
            // [AVISO] ..." with the full year and the message after the type.
            if (myLog_Execucao != null) myLog_Execucao.AppendLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " [" + eTipo.ToString().ToUpper() + "] " + sMensagem);
        }

        // A versão do banco depois da aplicação
        public int? Ultima_Versao_Depois { get; private set; } = null;

        // Registra a execução, eleva a compatibilidade e aplica banco, repositórios, menus e diretivas e
        // procedures, conforme a operação. Devolve 'O' (sucesso), 'R' (com ressalvas) ou 'E' (erro)
        public char Aplicar(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures objArquivo, bool bProducao, char cClassificacao)
        {
            // Só menus não aplica procedures
            if (eOperacao == eUpdater_Operacao.So_Menus) objArquivo = null;

            // A new builder per run, so the log stored by Fechar_Registro holds only this
            // application and starts with the "Execução registrada" line.
            myLog_Execucao = new StringBuilder();
            myHouve_Ressalva = false;
            Ultima_Execucao_ID = 0;
            // Starts at the plan's base version, so a run that fails before any package reports
            // that nothing moved.
            Ultima_Versao_Depois = objPlano.Versao_Banco;

            // The record must exist before anything touches the database; a zero or negative ID
            // ends the run with 'E' and no change at all.
            int iExecucao_ID = Abrir_Registro(objContexto, objPlano, eOperacao, objArquivo, bProducao, cClassificacao);
            Ultima_Execucao_ID = iExecucao_ID;

            if (iExecucao_ID <= 0)
            {
                // Closed so later messages are not accumulated into a log that will never be
                // stored.
                myLog_Execucao = null;
                return 'E';
            }

            bool bOK = true;
            // Aplicar_Banco advances this through its ref parameter to the last package it
            // committed; it stays at the plan's start when no package commits.
            int? iVersao_Depois = objPlano.Versao_Banco;

            // The scope for the context's base is opened again so GlobalUtil.Logon points to this
            // database for every connection opened below.
            using (new clsUpdater_Escopo_Conexao(objContexto.Base))
            {
                // Compatibility is raised first; when it fails below the minimum, bOK is false and
                // every later step, menus and procedures included, is skipped.
                bOK = Elevar_Compatibilidade(objContexto);

                if (!bOK) Registrar("Nada foi aplicado. Resolva o que impediu a elevação da compatibilidade e atualize de novo", eUpdater_Log_Tipo.Erro);
                else if (eOperacao == eUpdater_Operacao.Completa)
                {
                    // The main database and the repositories are applied only for a Completa
                    // operation; So_Menus and So_Procedures leave them untouched.
                    bOK = Aplicar_Banco(objContexto, objPlano, ref iVersao_Depois);
                    // Repositories run only after every database package up to any held one has
                    // committed, and are skipped after a database error.
                    if (bOK) bOK = Aplicar_Repositorios(objContexto, objPlano); else Registrar("A atualização parou no erro acima. Repositórios, menus, diretivas e procedures não foram atualizados", eUpdater_Log_Tipo.Erro);
                }

                // Menus and directives run for Completa and So_Menus, only when everything before
                // them succeeded.
                if (bOK && eOperacao != eUpdater_Operacao.So_Procedures) bOK = Importar_Menus_Diretivas(objContexto);

                // Procedures run when a file was given and all earlier steps succeeded; So_Menus
                // has already set objArquivo to null, so it never runs procedures.
                if (bOK && objArquivo != null) bOK = Aplicar_Procedures(objContexto, objArquivo);
                else if (!bOK && objArquivo != null && eOperacao == eUpdater_Operacao.Completa) Registrar("O arquivo de procedures não foi aplicado por causa do erro acima", eUpdater_Log_Tipo.Erro);
            }

            // Error wins over warnings: a failed step gives 'E' even if earlier steps set
            // myHouve_Ressalva; otherwise any warning gives 'R', and a clean run gives 'O'.
            char cResultado = !bOK ? 'E' : myHouve_Ressalva ? 'R' : 'O';

            switch (cResultado)
            {
                case 'O': Registrar("Atualização concluída com sucesso", eUpdater_Log_Tipo.OK); break;
                case 'R': Registrar("Atualização concluída com ressalvas: veja os avisos acima", eUpdater_Log_Tipo.Aviso); break;
                default: Registrar("Atualização interrompida por erro: veja o log acima. O que foi aplicado antes do erro continua aplicado", eUpdater_Log_Tipo.Erro); break;
            }

            // Published only now, after all steps, so a caller reading it sees the last committed
            // package, or the starting version if none committed.
            Ultima_Versao_Depois = iVersao_Depois;

            // O registro da execução é fechado por último, com o log inteiro
            Fechar_Registro(iExecucao_ID, cResultado, iVersao_Depois, objContexto);

            // Cleared after Fechar_Registro has read it, which closes the accumulation window
            // opened at the start of Aplicar.
            myLog_Execucao = null;

            return cResultado;
        }

        // Um pacote por transação, na ordem; a fila para no primeiro pacote não publicado
        private bool Aplicar_Banco(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, ref int? iVersao_Depois)
        {
            // The grouping is by package number in ascending order, matching the order in which
            // CALTARIX_Updates has to grow.
            List<IGrouping<int, clsUpdater_Plano_Linha>> lPacotes = objPlano.Linhas
                .Where(x => x.Alvo_Tipo == eUpdater_Alvo.Banco)
                .GroupBy(x => x.Pacote)
                .OrderBy(x => x.Key)
                .ToList();

            // With no database lines in the plan this step succeeds at once, and Aplicar goes on
            // to repositories.
            if (lPacotes.Count == 0)
            {
                Registrar("Banco de dados: nada a aplicar", eUpdater_Log_Tipo.OK);
                return true;
            }

            ConexaoSqlClient myConexao = null;

            try
            {
                // One connection serves all packages; Aplicar_Pacote can replace it through ref
                // when a rollback fails, and the replacement is what finally closes.
                myConexao = Abrir_Conexao_Base(objContexto);

                int iOrdem = 0;

                foreach (IGrouping<int, clsUpdater_Plano_Linha> curLote in lPacotes)
                {
                    iOrdem++;
                    // Titles number the packages among those pending, e.g. packages 121 and 122
                    // give "pacote 122 (2 de 2)".
                    string sTitulo = "Banco de dados, pacote " + curLote.Key.ToString() + " (" + iOrdem.ToString() + " de " + lPacotes.Count.ToString() + ")";

                    // O que parou na fila não entra: a fila para no primeiro e os seguintes esperam a publicação
                    if (curLote.Any(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Parado_Nao_Publicado || x.Situacao_Tipo == eUpdater_Plano_Situacao.Fila_Parada))
                    {
                        Registrar(sTitulo + ": não está publicado, e a fila para aqui. Os pacotes seguintes não foram aplicados. Peça a publicação do pacote " + curLote.Key.ToString(), eUpdater_Log_Tipo.Aviso);
                        myHouve_Ressalva = true;
                        return true;
                    }

                    // Returns false on the first package that fails, leaving iVersao_Depois at the
                    // last committed package; the lambda opens a new connection when a rollback
                    // cannot be done.
                    if (!Aplicar_Pacote(ref myConexao, curLote.ToList(), sTitulo, curLote.Key, eUpdater_Alvo.Banco, () => Abrir_Conexao_Base(objContexto)))
                        return false;

                    // Advanced only after Aplicar_Pacote returns true, which happens after the
                    // commit, so it never names an undone package.
                    iVersao_Depois = curLote.Key;
                }

                return true;
            }
            catch (Exception myexception)
            {
                // Exceptions outside Aplicar_Pacote, such as failing to open the connection, land
                // here and stop the update.
                Registrar("Banco de dados: falha inesperada. " + myexception.Message, eUpdater_Log_Tipo.Erro);
                return false;
            }
            finally
            {
                if (myConexao != null) myConexao.Fechar();
            }
        }

        /// <summary>
        /// Opens a new connection on each call, with the same string and timeout adjustment as
        /// Ler_Base; each caller closes what it receives.
        /// </summary>
        private ConexaoSqlClient Abrir_Conexao_Base(clsUpdater_Contexto objContexto)
        {
            return new ConexaoSqlClient(Ajustar_Timeout(GlobalUtil.Logon.String_Conexao, objContexto.Servidor_Informado));
        }

        // Eleva a compatibilidade da base à máxima do SQL Server antes de aplicar. Se a base ficar
        // abaixo do mínimo do ATMOS, a atualização não segue
        private bool Elevar_Compatibilidade(clsUpdater_Contexto objContexto)
        {
            // Nothing to do when the maximum is unknown (0 or less) or the database is already at
            // or above it; this returns true without a log line.
            if (objContexto.Compat_Maximo <= 0 || objContexto.Compat_Atual >= objContexto.Compat_Maximo) return true;

            string sDe_Para = "Compatibilidade: de " + objContexto.Compat_Atual.ToString() + " para " + objContexto.Compat_Maximo.ToString();
            Registrar(sDe_Para + ": aguarde...", eUpdater_Log_Tipo.Andamento);

            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = Abrir_Conexao_Base(objContexto);
                // Brackets in the database name are doubled so the name stays one quoted
                // identifier; the command runs without a transaction.
                myConexao.Executar_Sql("ALTER DATABASE [" + objContexto.Banco.Replace("]", "]]") + "] SET COMPATIBILITY_LEVEL = " + objContexto.Compat_Maximo.ToString());

                // The level is read back rather than trusted, because the ALTER can complete while
                // the database stays at its previous level.
                objContexto.Compat_Atual = Convert.ToInt32(myConexao.Pegar_Campo("SELECT compatibility_level FROM sys.databases WHERE name = DB_NAME()"));

                if (objContexto.Compat_Atual >= objContexto.Compat_Maximo)
                {
                    Substituir_Ultimo(sDe_Para + ": OK", eUpdater_Log_Tipo.OK);
                    return true;
                }

                // When the read-back level is still below cntCompat_Minima on a server that
                // supports it, the run stops before any package is applied.
                if (Compat_Bloqueia(objContexto))
                {
                    Substituir_Ultimo(sDe_Para + ": o comando rodou, mas a base continua em " + objContexto.Compat_Atual.ToString() + ", abaixo do mínimo do ATMOS (" + cntCompat_Minima.ToString() + "). A atualização não foi feita", eUpdater_Log_Tipo.Erro);
                    return false;
                }

                // Below the maximum but not blocking: the update continues with a warning and the
                // run ends as 'R' at best.
                Substituir_Ultimo(sDe_Para + ": o comando rodou, mas a base continua em " + objContexto.Compat_Atual.ToString() + ". A atualização segue, e partes dela podem falhar", eUpdater_Log_Tipo.Aviso);
                myHouve_Ressalva = true;
                return true;
            }
            catch (Exception myexception)
            {
                // When the ALTER throws, Compat_Atual still holds the level read at connect time,
                // and the same blocking rule decides between stopping and continuing.
                if (Compat_Bloqueia(objContexto))
                {
                    Substituir_Ultimo(sDe_Para + ": não foi possível elevar, e a base ficou em " + objContexto.Compat_Atual.ToString() + ", abaixo do mínimo do ATMOS (" + cntCompat_Minima.ToString() + "). A atualização não foi feita. " + myexception.Message, eUpdater_Log_Tipo.Erro);
                    return false;
                }

                Substituir_Ultimo(sDe_Para + ": não foi possível elevar, a base ficou em " + objContexto.Compat_Atual.ToString() + ". A atualização segue, e partes dela podem falhar. " + myexception.Message, eUpdater_Log_Tipo.Aviso);
                myHouve_Ressalva = true;
                return true;
            }
            finally
            {
                if (myConexao != null) myConexao.Fechar();
            }
        }

        // Bloqueia quando o servidor suporta o mínimo do ATMOS e a base ficou abaixo dele
        private static bool Compat_Bloqueia(clsUpdater_Contexto objContexto)
        {
            // Blocks only when the server can reach the minimum: with cntCompat_Minima 140,
            // maximum 150 and current 130 it blocks; with maximum 130 and current 120 it does not,
            // and the run continues with a warning.
            return objContexto.Compat_Maximo >= cntCompat_Minima && objContexto.Compat_Atual < cntCompat_Minima;
        }

        // Cada repositório com a sua conexão, pacote a pacote
        private bool Aplicar_Repositorios(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano)
        {
            // Lines are grouped per repository in the order they appear in the plan, which follows
            // Repositorio_Pool ordered by rpool_index_unidade in Planejar_Repositorios.
            List<IGrouping<string, clsUpdater_Plano_Linha>> lAlvos = objPlano.Linhas
                .Where(x => x.Alvo_Tipo == eUpdater_Alvo.Repositorio)
                .GroupBy(x => x.Repositorio_ID)
                .ToList();

            // No repository lines means this step succeeds without opening any connection.
            if (lAlvos.Count == 0) return true;

            ConexaoSqlClient myConexao_Local = null;

            try
            {
                // A conexão de cada repositório é obtida pela base local
                myConexao_Local = Abrir_Conexao_Base(objContexto);

                foreach (IGrouping<string, clsUpdater_Plano_Linha> curAlvo in lAlvos)
                {
                    string sRepositorio_ID = curAlvo.Key;
                    // Every line of a group shares the label set by Classificar for that
                    // repository, so the first line supplies it.
                    string sAlvo = curAlvo.First().Alvo;
                    // Captured by Aplicar_Pacote as the way to reopen this repository's connection
                    // after a rollback that fails.
                    Func<ConexaoSqlClient> fnNova = () => CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(myConexao_Local, sRepositorio_ID);

                    ConexaoSqlClient myConexao = null;

                    try
                    {
                        myConexao = fnNova();

                        // A repository that can no longer be found stops the whole repository step
                        // with an error, so later repositories are not applied either.
                        if (myConexao == null)
                        {
                            Registrar(sAlvo + ": não encontrado na base", eUpdater_Log_Tipo.Erro);
                            return false;
                        }

                        List<IGrouping<int, clsUpdater_Plano_Linha>> lPacotes = curAlvo
                            .GroupBy(x => x.Pacote)
                            .OrderBy(x => x.Key)
                            .ToList();

                        int iOrdem = 0;

                        foreach (IGrouping<int, clsUpdater_Plano_Linha> curLote in lPacotes)
                        {
                            iOrdem++;
                            string sTitulo = sAlvo + ", pacote " + curLote.Key.ToString() + " (" + iOrdem.ToString() + " de " + lPacotes.Count.ToString() + ")";

                            // Unlike the main database, a held package only stops this
                            // repository's queue; the loop moves on to the next repository.
                            if (curLote.Any(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Parado_Nao_Publicado || x.Situacao_Tipo == eUpdater_Plano_Situacao.Fila_Parada))
                            {
                                Registrar(sTitulo + ": não está publicado, e a fila deste repositório para aqui. Peça a publicação do pacote " + curLote.Key.ToString(), eUpdater_Log_Tipo.Aviso);
                                myHouve_Ressalva = true;
                                break;
                            }

                            // A failed package ends the whole step with false; repositories still
                            // waiting in the loop are not applied.
                            if (!Aplicar_Pacote(ref myConexao, curLote.ToList(), sTitulo, curLote.Key, eUpdater_Alvo.Repositorio, fnNova))
                                return false;
                        }
                    }
                    finally
                    {
                        // Closes whatever connection Aplicar_Pacote left in place, including one
                        // it reopened, before moving on to the next repository.
                        if (myConexao != null) myConexao.Fechar();
                    }
                }

                return true;
            }
            catch (Exception myexception)
            {
                Registrar("Repositórios: falha inesperada. " + myexception.Message, eUpdater_Log_Tipo.Erro);
                return false;
            }
            finally
            {
                if (myConexao_Local != null) myConexao_Local.Fechar();
            }
        }

        // Executa os itens de um pacote numa transação só: um item que falhe desfaz o pacote, a não
        // ser que esteja marcado para ignorar erro e a transação continue viva
        private bool Aplicar_Pacote(ref ConexaoSqlClient myConexao, List<clsUpdater_Plano_Linha> lItens, string sTitulo, int iPacote, eUpdater_Alvo eAlvo, Func<ConexaoSqlClient> fnNova)
        {
            // The "aplicando" line is later overwritten with ": OK", or followed by the ressalva
            // or error lines.
            Registrar(sTitulo + ": aplicando...", eUpdater_Log_Tipo.Andamento);

            string sErros = string.Empty;
            // O item marcado para ignorar que falhou: o pacote conclui com ressalvas
            bool bIgnorado = false;

            // The transaction starts before the first item; Executar_Item passes
            // objConexao.Transacao to every batch, so items and the package row commit or roll
            // back together.
            myConexao.Transacao_Begin();

            try
            {
                foreach (clsUpdater_Plano_Linha curItem in lItens)
                {
                    // Items for another contract or ignored by this one are skipped; lines in any
                    // state other than Executa (for example Pacote_Sem_Itens) also run nothing.
                    if (curItem.Situacao_Tipo == eUpdater_Plano_Situacao.Pula_Especifico_Outro_Contrato || curItem.Situacao_Tipo == eUpdater_Plano_Situacao.Pula_Contrato_Ignorado) continue;

                    // Só os itens a executar
                    if (curItem.Situacao_Tipo != eUpdater_Plano_Situacao.Executa) continue;

                    try
                    {
                        Executar_Item(myConexao, curItem);
                    }
                    catch (Exception myexception)
                    {
                        // A failure on an item not marked to ignore errors stops the loop at once,
                        // and the text in sErros leads to the rollback below.
                        if (!curItem.Ignora_Erro)
                        {
                            sErros = "item " + curItem.Item.ToString() + " falhou e o pacote foi desfeito. " + myexception.Message;
                            break;
                        }
                        else if (!Transacao_Viva(myConexao))
                        {
                            // An ignorable error still undoes the package when XACT_STATE() is no
                            // longer 1, because a doomed or ended transaction cannot go on to
                            // commit.
                            sErros = "item " + curItem.Item.ToString() + " falhou (marcado para ignorar erro), mas o SQL Server desfez a transação do pacote, e ele foi desfeito inteiro. " + myexception.Message;
                            break;
                        }

                        // The failure is logged and the loop continues inside the same
                        // transaction; bIgnorado later turns the package result into OK with
                        // ressalvas.
                        Registrar(sTitulo + ": item " + curItem.Item.ToString() + " falhou e foi ignorado, como marcado no pacote. " + myexception.Message, eUpdater_Log_Tipo.Aviso);
                        bIgnorado = true;
                    }
                }

                // Reached with an empty sErros when every Executa item ran or was ignored; a
                // package whose lines were all skipped or had no items is still recorded and
                // committed.
                if (string.IsNullOrEmpty(sErros))
                {
                    // The package row goes into CALTARIX_Updates inside the same transaction as
                    // its items, before the commit. The version recorded and the items applied are
                    // committed or undone together. Ler_Base and Planejar_Repositorios read the
                    // next starting version from these rows.
                    Registrar_Pacote_Aplicado(myConexao, iPacote, eAlvo);

                    myConexao.Transacao_Commit(false);

                    if (bIgnorado)
                    {
                        myHouve_Ressalva = true;
                        Registrar(sTitulo + ": OK com ressalvas", eUpdater_Log_Tipo.Aviso);
                    }
                    else
                    {
                        Substituir_Ultimo(sTitulo + ": OK", eUpdater_Log_Tipo.OK);
                    }

                    return true;
                }
            }
            catch (Exception myexception)
            {
                // Failures while writing the package row or committing land here and fall through
                // to the same rollback as a failed item.
                sErros = "falha ao gravar o pacote. " + myexception.Message;
            }

            // Desfaz o pacote; se a conexão não responder, abre outra para os próximos
            Desfazer(ref myConexao, fnNova);

            // Logged after the rollback attempt; the caller then returns false and stops the queue
            // for this target.
            Registrar(sTitulo + ": ERRO, " + sErros, eUpdater_Log_Tipo.Erro);

            return false;
        }

        private void Executar_Item(ConexaoSqlClient objConexao, clsUpdater_Plano_Linha objItem)
        {
            // The full SQL is fetched from the admin database per item, on a separate connection
            // that is not part of the package transaction.
            string sSQL = Pegar_SQL_Item(objItem);

            // Procedure com nome conhecido é recriada: o DROP vai na mesma transação do CREATE
            if (!string.IsNullOrEmpty(objItem.Procedure))
            {
                string sDrop = objItem.Procedure.Replace("'", "''");
                objConexao.Executar_Sql("IF OBJECT_ID('" + sDrop + "', 'P') IS NOT NULL DROP PROCEDURE " + objItem.Procedure, objConexao.Transacao, cntTimeout_Lote);
            }

            // Partido no GO antes de executar
            foreach (SQLRun.SQLRun_Lote curLote in SQLRun.Separar_Lotes(sSQL))
            {
                // Blank batches produced by the split are skipped instead of sent to the server.
                if (string.IsNullOrWhiteSpace(curLote.Texto)) continue;

                // Each batch runs Repeticoes times within the package transaction, each with a
                // 1800 second (30 minute) timeout.
                for (int i = 0; i < curLote.Repeticoes; i++) objConexao.Executar_Sql(curLote.Texto, objConexao.Transacao, cntTimeout_Lote);
            }
        }

        // O texto completo do item vem do servidor da CALTARIX
        private string Pegar_SQL_Item(clsUpdater_Plano_Linha objItem)
        {
            // Opens and closes its own admin connection on each call, so a package with many items
            // opens one per item.
            ConexaoSqlClient myConexao_CALTARIXAdmin = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

            try
            {
                string sQuery;

                if (objItem.Alvo_Tipo == eUpdater_Alvo.Banco)
                {
                    // Executa lines exist only where the row had an item, and Executar_Teste
                    // builds its line with Item set, so Item.Value is present on this path.
                    sQuery = "SELECT cupdi_sql FROM CALTARIX_Admin_Updater_Item WHERE cupdi_id = " + objItem.Item.Value.ToString();
                }
                else if (!string.IsNullOrEmpty(objItem.Procedure))
                {
                    // A repository item with a procedure name takes the catalog procedure's text
                    // by name instead of the item's own SQL.
                    sQuery = "SELECT crprc_sql FROM CALTARIX_Admin_Repositorio_Updater_Procedures WHERE crprc_nome = '" + objItem.Procedure.Replace("'", "''") + "'";
                }
                else
                {
                    sQuery = "SELECT crupi_sql FROM CALTARIX_Admin_Repositorio_Updater_Item WHERE crupi_id = " + objItem.Item.Value.ToString();
                }

                object oSQL = myConexao_CALTARIXAdmin.Pegar_Campo(sQuery);
                // A missing row or NULL text gives an empty string rather than an exception.
                return oSQL == null || oSQL == DBNull.Value ? string.Empty : oSQL.ToString();
            }
            finally
            {
                myConexao_CALTARIXAdmin.Fechar();
            }
        }

        // XACT_STATE() = 1 é transação ativa e gravável
        private static bool Transacao_Viva(ConexaoSqlClient objConexao)
        {
            try
            {
                // XACT_STATE() returns 1 for an active committable transaction, -1 for one that
                // can only roll back and 0 for none; a failing query is also treated as a dead
                // transaction.
                return Convert.ToInt32(objConexao.Pegar_Campo("SELECT XACT_STATE()")) == 1;
            }
            catch
            {
                return false;
            }
        }

        // Desfaz a transação; se não der, fecha a conexão e abre outra
        private static void Desfazer(ref ConexaoSqlClient objConexao, Func<ConexaoSqlClient> fnNova)
        {
            try
            {
                // Rolls back only when the connection reports an open transaction.
                if (objConexao.Em_Transacao) objConexao.Transacao_Rollback();
            }
            catch
            {
                // After a failed rollback the old connection is closed, ignoring errors, and
                // replaced through fnNova so the next package starts on a connection with no
                // transaction.
                try { objConexao.Fechar(); } catch { }
                objConexao = fnNova();
            }
        }

        // Grava o pacote em CALTARIX_Updates (ou _CALTARIX_Updates num repositório), na mesma transação dos seus itens
        private static void Registrar_Pacote_Aplicado(ConexaoSqlClient objConexao, int iPacote, eUpdater_Alvo eAlvo)
        {
            SQLEdit mySQL = new SQLEdit();

            if (eAlvo == eUpdater_Alvo.Banco)
            {
                // Main database row: updt_pkey is the package number, and with updt_sucesso true
                // it becomes the version Ler_Base reads on the next connection.
                mySQL.AddNew("CALTARIX_Updates", SQLEdit.eType.Inserir);
                mySQL.Fd("updt_pkey", iPacote.ToString(), SQLEdit.eSQLEdit_DataType.SE_DT_INTEIRO);
                mySQL.Fd("updt_data_update", "GETDATE()", SQLEdit.eSQLEdit_DataType.SE_DT_PROC_PARAM);
                mySQL.Fd("updt_arquivo_sql", "N/A", SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                mySQL.Fd("updt_descricao", "N/A", SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                mySQL.Fd("updt_especifico_lice_fkey", string.Empty, SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                mySQL.Fd("updt_ignorar_erro", false, SQLEdit.eSQLEdit_DataType.SE_DT_BOOL);
                mySQL.Fd("updt_gerar_old", false, SQLEdit.eSQLEdit_DataType.SE_DT_BOOL);
                mySQL.Fd("updt_sucesso", true, SQLEdit.eSQLEdit_DataType.SE_DT_BOOL);
            }
            else
            {
                // Repository row in _CALTARIX_Updates, with fewer columns; Planejar_Repositorios
                // reads MAX(updt_pkey) of successful rows from it as the repository's version.
                mySQL.AddNew("_CALTARIX_Updates", SQLEdit.eType.Inserir);
                mySQL.Fd("updt_pkey", iPacote.ToString(), SQLEdit.eSQLEdit_DataType.SE_DT_INTEIRO);
                mySQL.Fd("updt_data_update", "GETDATE()", SQLEdit.eSQLEdit_DataType.SE_DT_PROC_PARAM);
                mySQL.Fd("updt_descricao", "N/A", SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                mySQL.Fd("updt_ignorar_erro", false, SQLEdit.eSQLEdit_DataType.SE_DT_BOOL);
                mySQL.Fd("updt_sucesso", true, SQLEdit.eSQLEdit_DataType.SE_DT_BOOL);
            }

            mySQL.CreateSQL();
            // Runs on the connection that holds the package transaction, before Aplicar_Pacote
            // commits.
            objConexao.Executar_Sql(mySQL.SQL);
        }

        // Recria módulos, esquemas, páginas, menus e diretivas da base a partir do servidor da CALTARIX,
        // numa transação só
        private bool Importar_Menus_Diretivas(clsUpdater_Contexto objContexto)
        {
            Registrar("Menus e diretivas: importando...", eUpdater_Log_Tipo.Andamento);

            ConexaoSqlClient myConexao_CALTARIXAdmin = null;
            ConexaoSqlClient myConexao_Cliente = null;

            try
            {
                myConexao_CALTARIXAdmin = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                myConexao_Cliente = Abrir_Conexao_Base(objContexto);

                // Modules, schemes and directives are read from the admin database before the
                // client transaction begins; each scheme's menus are read inside the loop, on the
                // admin connection, which takes no part in that transaction.
                DataTable dtModulos = myConexao_CALTARIXAdmin.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Modulo").Tables[0];

                // Esquemas genéricos (atmes_conts_id NULL) e os do contrato; os genéricos primeiro
                DataTable dtEsquemas = myConexao_CALTARIXAdmin.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Menu_Esquema WHERE atmes_conts_id IS NULL OR atmes_conts_id = " + objContexto.Contrato_ID.ToString() + " ORDER BY ISNULL(atmes_conts_id, -1)").Tables[0];

                // Directives that are generic or specific to this contract, in ascending atmdr_id
                // order.
                DataTable dtDiretivas = myConexao_CALTARIXAdmin.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Menu_Diretiva WHERE atmdr_especifico_conts_id IS NULL OR atmdr_especifico_conts_id = " + objContexto.Contrato_ID.ToString() + " ORDER BY atmdr_id ASC").Tables[0];

                // One transaction covers deleting and reinserting modules, schemes, pages, menus
                // and directives, so a failure leaves the previous set in place.
                myConexao_Cliente.Transacao_Begin();

                try
                {
                    // Modules are replaced as a whole: every row is deleted and the admin list
                    // inserted again.
                    myConexao_Cliente.Executar_Sql("DELETE FROM EVRANO_Menu_Modulo");

                    foreach (DataRow curModulo in dtModulos.Rows)
                    {
                        SQLEdit curSQL = new SQLEdit();
                        curSQL.AddNew("EVRANO_Menu_Modulo", SQLEdit.eType.Inserir);
                        curSQL.Fd("mnmod_id", curModulo["atmod_id"].ToString(), SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                        curSQL.Fd("mnmod_modulo", curModulo["atmod_modulo"].ToString(), SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                        curSQL.CreateSQL();
                        myConexao_Cliente.Executar_Sql(curSQL.SQL);
                    }

                    int iMenus = 0;

                    foreach (DataRow curEsquema in dtEsquemas.Rows)
                    {
                        // Menus of this scheme ordered by atmnu_classificacao, read one scheme at
                        // a time while the client transaction is open.
                        DataTable dtMenus = myConexao_CALTARIXAdmin.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Menu WHERE atmnu_atmes_id = '" + curEsquema["atmes_id"].ToString() + "' ORDER BY atmnu_classificacao ASC").Tables[0];

                        clsMenu_Esquema objEsquema = new clsMenu_Esquema(null, myConexao_Cliente);
                        // Resetar is called after the ID is set and before the scheme is inserted;
                        // a value that is not a GUID makes Guid.Parse throw, and the whole import
                        // rolls back.
                        objEsquema.ID = Guid.Parse(curEsquema["atmes_id"].ToString());
                        objEsquema.Resetar();
                        objEsquema.Nome = curEsquema["atmes_descricao"].ToString();
                        objEsquema.Icone_ID = curEsquema["atmes_icon_id"].ToString();
                        objEsquema.Menes_mnmod_id = curEsquema["atmes_atmod_id"].ToString();
                        objEsquema.Inserir();

                        foreach (DataRow curMenu in dtMenus.Rows)
                        {
                            clsPagina objPagina = null;

                            // A page is created only when the menu names a page; otherwise
                            // Pagina_Alvo stays null and the menu is inserted without a target.
                            if (!string.IsNullOrWhiteSpace(curMenu["atmnu_pagina"].ToString()))
                            {
                                objPagina = new clsPagina(null, myConexao_Cliente);
                                // The page ID is the first eight characters of the menu ID,
                                // upper-cased; a menu ID starting "3f2a9c1b-" gives the page
                                // "3F2A9C1B".
                                objPagina.ID = CALTARIX.Funcoes.Texto.Pegar_Esquerda(curMenu["atmnu_id"].ToString(), 8).ToUpper();
                                objPagina.Namespace = curMenu["atmnu_namespace"].ToString();
                                objPagina.Pagina = curMenu["atmnu_pagina"].ToString();
                                objPagina.Possui_CRUD = Convert.ToBoolean(curMenu["atmnu_crud"]);
                                objPagina.Possui_Impressao = Convert.ToBoolean(curMenu["atmnu_impressao"]);
                                objPagina.Descricao = curMenu["atmnu_pt_BR"].ToString();
                                objPagina.Inserir();
                            }

                            clsMenu objMenu = new clsMenu(null, myConexao_Cliente);
                            objMenu.ID = Guid.Parse(curMenu["atmnu_id"].ToString());
                            objMenu.Classificacao = curMenu["atmnu_classificacao"].ToString();
                            // The scheme is referenced only by ID, which matches the scheme
                            // inserted just above.
                            objMenu.Menu_Esquema = new clsMenu_Esquema(null) { ID = Guid.Parse(curEsquema["atmes_id"].ToString()) };
                            objMenu.Pagina_Alternativa = null;
                            objMenu.Pagina_Alvo = objPagina;
                            objMenu.Winforms_Imagem_Index = 0;
                            objMenu.Web_Imagem_CSS_Class = string.Empty;
                            objMenu.Icone_ID = curMenu["atmnu_icon_id"].ToString();
                            objMenu.Inserir();

                            // Four descriptions per menu, one for each culture pt-BR, en, es and
                            // de, taken from the matching admin column.
                            objMenu.Inserir_Descricao(new clsMenu_Descricao() { Nome = curMenu["atmnu_pt_BR"].ToString() }, new clsCultura(null) { ID = "pt-BR" });
                            objMenu.Inserir_Descricao(new clsMenu_Descricao() { Nome = curMenu["atmnu_en"].ToString() }, new clsCultura(null) { ID = "en" });
                            objMenu.Inserir_Descricao(new clsMenu_Descricao() { Nome = curMenu["atmnu_es"].ToString() }, new clsCultura(null) { ID = "es" });
                            objMenu.Inserir_Descricao(new clsMenu_Descricao() { Nome = curMenu["atmnu_de"].ToString() }, new clsCultura(null) { ID = "de" });

                            iMenus++;
                        }
                    }

                    // As diretivas são reescritas por completo
                    clsDiretiva.Excluir_Diretivas(myConexao_Cliente);

                    foreach (DataRow curDiretiva in dtDiretivas.Rows)
                    {
                        clsDiretiva objDiretiva = new clsDiretiva(null, myConexao_Cliente);
                        objDiretiva.ID = curDiretiva["atmdr_id"].ToString();

                        // A directive without a menu ID is inserted with Menu null.
                        if (!curDiretiva["atmdr_atmnu_id"].Equals(DBNull.Value))
                            objDiretiva.Menu = new clsMenu(null) { ID = Guid.Parse(curDiretiva["atmdr_atmnu_id"].ToString()) };
                        else
                            objDiretiva.Menu = null;

                        objDiretiva.Nome = curDiretiva["atmdr_nome"].ToString();
                        objDiretiva.Descricao = curDiretiva["atmdr_descricao"].ToString();

                        objDiretiva.Inserir();
                    }

                    // Committed only after all modules, schemes, menus and directives were
                    // written; the counts in the message come from the admin tables and the loop
                    // counter.
                    myConexao_Cliente.Transacao_Commit(false);

                    Substituir_Ultimo("Menus e diretivas: OK (" + dtModulos.Rows.Count.ToString() + " módulos, " + dtEsquemas.Rows.Count.ToString() + " esquemas com " + iMenus.ToString() + " menus, " + dtDiretivas.Rows.Count.ToString() + " diretivas)", eUpdater_Log_Tipo.OK);
                    return true;
                }
                catch
                {
                    // Rolls back when the transaction is still open, ignoring rollback errors,
                    // then rethrows so the outer catch logs the failure.
                    try { if (myConexao_Cliente.Em_Transacao) myConexao_Cliente.Transacao_Rollback(); } catch { }
                    throw;
                }
            }
            catch (Exception myexception)
            {
                Registrar("Menus e diretivas: ERRO, nada foi alterado (os menus e diretivas anteriores continuam). " + myexception.Message, eUpdater_Log_Tipo.Erro);
                return false;
            }
            finally
            {
                // Both connections are closed whether the import succeeded or not, the client one
                // first.
                if (myConexao_Cliente != null) myConexao_Cliente.Fechar();
                if (myConexao_CALTARIXAdmin != null) myConexao_CALTARIXAdmin.Fechar();
            }
        }

        // Registra a execução no servidor da CALTARIX e devolve o número dela (0 se não conseguir)
        private int Abrir_Registro(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures objArquivo, bool bProducao, char cClassificacao)
        {
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                SQLEdit mySQL = new SQLEdit();
                mySQL.AddNew("CALTARIX_Admin_Updater_Execucao", SQLEdit.eType.Inserir);
                // Ties the execution to the current session; Ler_Declaracao later joins that
                // session to its user to name the technician.
                mySQL.Fd("cupex_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.SE_DT_INTEIRO);
                mySQL.Fd("cupex_conts_id", objContexto.Contrato_ID.ToString(), SQLEdit.eSQLEdit_DataType.SE_DT_INTEIRO);
                // Operation code: M for So_Menus, P for So_Procedures and B for every other
                // operation.
                mySQL.Fd("cupex_operacao", eOperacao == eUpdater_Operacao.So_Menus ? "M" : eOperacao == eUpdater_Operacao.So_Procedures ? "P" : "B", SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                // File name, date and hash are stored only when a procedures file will run;
                // Pegar_Ultimo_Arquivo later reads the name and date back.
                if (objArquivo != null)
                {
                    mySQL.Fd("cupex_arquivo", objArquivo.Nome, SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                    // The date is stored as yyyy-MM-dd text, and only when the file has one.
                    if (objArquivo.Data.HasValue) mySQL.Fd("cupex_arquivo_data", objArquivo.Data.Value.ToString("yyyy-MM-dd"), SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                    mySQL.Fd("cupex_arquivo_hash", objArquivo.Hash, SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                }
                mySQL.Fd("cupex_estacao", Environment.MachineName, SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                mySQL.Fd("cupex_sql_servername", objContexto.SQL_Servername, SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                mySQL.Fd("cupex_sql_maquina", objContexto.SQL_Maquina, SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                mySQL.Fd("cupex_banco", objContexto.Banco, SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                mySQL.Fd("cupex_producao", bProducao, SQLEdit.eSQLEdit_DataType.SE_DT_BOOL);
                mySQL.Fd("cupex_classificacao", cClassificacao.ToString(), SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                // The starting version is stored only when the plan has one, which needs
                // Versao_Atual from Ler_Base.
                if (objPlano.Versao_Banco.HasValue) mySQL.Fd("cupex_versao_antes", objPlano.Versao_Banco.Value.ToString(), SQLEdit.eSQLEdit_DataType.SE_DT_INTEIRO);
                // The record starts as "A"; Fechar_Registro overwrites it with O, R or E, so a
                // record whose close failed keeps "A".
                mySQL.Fd("cupex_resultado", "A", SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                mySQL.Fd("cupex_build", Convert.ToString(GlobalUtil.Compilacao), SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                mySQL.CreateSQL();

                // The INSERT and SCOPE_IDENTITY() run in one batch, so the ID returned is the
                // identity of this insert.
                int iID = Convert.ToInt32(myConexao.Pegar_Campo(mySQL.SQL + "; SELECT CAST(SCOPE_IDENTITY() AS INT)"));

                Registrar("Execução registrada sob o número " + iID.ToString(), eUpdater_Log_Tipo.OK);

                return iID;
            }
            catch (Exception myexception)
            {
                // Any failure returns 0, which makes Aplicar stop before touching the database.
                Registrar("Não foi possível registrar a execução no servidor da CALTARIX Sistemas, e a atualização não foi feita: toda atualização precisa ficar registrada. Confira a conexão e tente de novo. " + myexception.Message, eUpdater_Log_Tipo.Erro);
                return 0;
            }
            finally
            {
                if (myConexao != null) myConexao.Fechar();
            }
        }

        /// <summary>
        /// Closes the record opened by Abrir_Registro with the end time, the final result, the
        /// version reached and the full text of myLog_Execucao.
        /// </summary>
        private void Fechar_Registro(int iExecucao_ID, char cResultado, int? iVersao_Depois, clsUpdater_Contexto objContexto)
        {
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                // Servidor sem a coluna cupex_compat não recebe versão do SQL nem compatibilidade
                object oColuna = myConexao.Pegar_Campo("SELECT COL_LENGTH('CALTARIX_Admin_Updater_Execucao', 'cupex_compat')");
                // COL_LENGTH returns NULL for a missing column, so cupex_sql_versao and
                // cupex_compat are only written when the admin table has cupex_compat.
                bool bCompat = oColuna != null && oColuna != DBNull.Value;

                SQLEdit mySQL = new SQLEdit();
                mySQL.Edit("CALTARIX_Admin_Updater_Execucao", "WHERE cupex_id = " + iExecucao_ID.ToString());
                mySQL.Fd("cupex_fim", "GETDATE()", SQLEdit.eSQLEdit_DataType.SE_DT_PROC_PARAM);
                mySQL.Fd("cupex_resultado", cResultado.ToString(), SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                // The version after is written only when known; it is the last committed package,
                // or the starting version.
                if (iVersao_Depois.HasValue) mySQL.Fd("cupex_versao_depois", iVersao_Depois.Value.ToString(), SQLEdit.eSQLEdit_DataType.SE_DT_INTEIRO);
                if (bCompat)
                {
                    if (!string.IsNullOrEmpty(objContexto.SQL_Versao)) mySQL.Fd("cupex_sql_versao", objContexto.SQL_Versao, SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                    // Compat_Atual holds the level read back in Elevar_Compatibilidade when the
                    // raise ran, so the record shows the level after the attempt; 0 or less is not
                    // written.
                    if (objContexto.Compat_Atual > 0) mySQL.Fd("cupex_compat", objContexto.Compat_Atual.ToString(), SQLEdit.eSQLEdit_DataType.SE_DT_INTEIRO);
                }
                // myLog_Execucao is still open here because Aplicar clears it only after this call
                // returns.
                mySQL.Fd("cupex_log", myLog_Execucao.ToString(), SQLEdit.eSQLEdit_DataType.SE_DT_TEXTO);
                mySQL.CreateSQL();
                myConexao.Executar_Sql(mySQL.SQL);
            }
            catch (Exception myexception)
            {
                // A failure only warns and leaves the result at "A"; this warning is added to the
                // in-memory log, but that log is no longer stored on the server.
                Registrar("Não foi possível fechar o registro da execução " + iExecucao_ID.ToString() + " no servidor da CALTARIX Sistemas: ele ficou como em andamento. A atualização em si não foi afetada. " + myexception.Message, eUpdater_Log_Tipo.Aviso);
            }
            finally
            {
                if (myConexao != null) myConexao.Fechar();
            }
        }

        // Simula a atualização: o que o banco, cada repositório e os menus têm a receber
        public clsUpdater_Plano Montar_Plano(clsUpdater_Contexto objContexto)
        {
            // A fresh plan per call; Montado says whether all three planning steps ran without an
            // exception.
            clsUpdater_Plano objRetorno = new clsUpdater_Plano();

            using (new clsUpdater_Escopo_Conexao(objContexto.Base))
            {
                ConexaoSqlClient myConexao_CALTARIXAdmin = null;
                ConexaoSqlClient myConexao_Base = null;

                try
                {
                    myConexao_CALTARIXAdmin = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                    myConexao_Base = new ConexaoSqlClient(Ajustar_Timeout(GlobalUtil.Logon.String_Conexao, objContexto.Servidor_Informado));

                    // Main database, repositories, then menus, all on the same admin connection;
                    // repository errors are handled inside Planejar_Repositorios, while an
                    // exception elsewhere abandons the whole plan.
                    Planejar_Banco(objContexto, objRetorno, myConexao_CALTARIXAdmin);
                    Planejar_Repositorios(objContexto, objRetorno, myConexao_CALTARIXAdmin, myConexao_Base);
                    Planejar_Menus(objContexto, objRetorno, myConexao_CALTARIXAdmin);
                }
                catch (Exception myexception)
                {
                    Registrar("Não foi possível montar a simulação. " + myexception.Message, eUpdater_Log_Tipo.Erro);
                    // A failed plan is still returned, with Montado false and any lines already
                    // added.
                    objRetorno.Montado = false;
                    return objRetorno;
                }
                finally
                {
                    if (myConexao_Base != null) myConexao_Base.Fechar();
                    if (myConexao_CALTARIXAdmin != null) myConexao_CALTARIXAdmin.Fechar();
                }
            }

            objRetorno.Montado = true;
            return objRetorno;
        }

        // O SQL completo de uma linha do plano, para o detalhe
        public string Pegar_SQL(clsUpdater_Plano_Linha objLinha)
        {
            // Lines without an item, such as a package with no items or an unpublished package
            // with none, have no SQL to show.
            if (objLinha == null || !objLinha.Item.HasValue) return string.Empty;

            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                string sQuery;

                if (objLinha.Alvo_Tipo == eUpdater_Alvo.Banco)
                {
                    sQuery = "SELECT cupdi_sql FROM CALTARIX_Admin_Updater_Item WHERE cupdi_id = " + objLinha.Item.Value.ToString();
                }
                else if (!string.IsNullOrEmpty(objLinha.Procedure))
                {
                    sQuery = "SELECT crprc_sql FROM CALTARIX_Admin_Repositorio_Updater_Procedures WHERE crprc_nome = '" + objLinha.Procedure.Replace("'", "''") + "'";
                }
                else
                {
                    sQuery = "SELECT crupi_sql FROM CALTARIX_Admin_Repositorio_Updater_Item WHERE crupi_id = " + objLinha.Item.Value.ToString();
                }

                object oSQL = myConexao.Pegar_Campo(sQuery);
                return oSQL == null || oSQL == DBNull.Value ? string.Empty : oSQL.ToString();
            }
            catch (Exception myexception)
            {
                // Returns the error as SQL comment text instead of throwing, so the detail view
                // shows the message in place of the SQL.
                return "--Não foi possível ler o SQL deste item. " + myexception.Message;
            }
            finally
            {
                if (myConexao != null) myConexao.Fechar();
            }
        }

        // Cabeçalho e itens dos pacotes pendentes numa consulta só (LEFT JOIN)
        private void Planejar_Banco(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, ConexaoSqlClient objConexao_CALTARIXAdmin)
        {
            // Without a successful CALTARIX_Updates row there is no starting package, so the main
            // database gets no plan lines and Versao_Banco stays unset.
            if (!objContexto.Versao_Atual.HasValue)
            {
                Registrar("Banco de dados: sem histórico de atualização, nada a simular (ver a mensagem da conexão)", eUpdater_Log_Tipo.Erro);
                return;
            }

            // Versao_Banco is what Abrir_Registro stores as the version before and what Aplicar
            // reports when no package commits.
            objPlano.Versao_Banco = objContexto.Versao_Atual.Value;

            StringBuilder mySQL = new StringBuilder();
            mySQL.Append("SELECT cupds_id, cupds_data, cupds_publicado, cupds_observacoes, ");
            mySQL.Append("cupdi_id, cupdi_ordem, cupdi_ignorar_erro, cupdi_especifico_conts_id, cupdi_ignorar_conts_id, ");
            // Só o início do SQL, para o resumo: o texto inteiro é lido em Pegar_SQL
            mySQL.Append("LEFT(cupdi_sql, " + (cntTamanho_Resumo * 4).ToString() + ") AS Resumo ");
            // Reads up to cntTamanho_Resumo × 4 = 600 characters, so that after whitespace is
            // collapsed Resumir still has enough text to cut at 150.
            mySQL.Append("FROM CALTARIX_Admin_Updater ");
            mySQL.Append("LEFT JOIN CALTARIX_Admin_Updater_Item ON cupdi_cupds_id = cupds_id ");
            // Only packages after the current version; with Versao_Atual 120 the plan starts at
            // package 121.
            mySQL.Append("WHERE cupds_id > " + objContexto.Versao_Atual.Value.ToString() + " ");
            // Classificar relies on this order: rows ascend by package, so the first unpublished
            // package it meets stops the queue for every later row.
            mySQL.Append("ORDER BY cupds_id, cupdi_ordem, cupdi_id");

            DataTable dtQry = objConexao_CALTARIXAdmin.Carregar_DataSet(mySQL.ToString()).Tables[0];

            // The prefixes "cupds" and "cupdi" let Classificar build column names such as
            // cupds_publicado and cupdi_ignorar_erro.
            Classificar(objContexto, objPlano, dtQry, eUpdater_Alvo.Banco, "Banco de dados", string.Empty, "cupds", "cupdi");
            Registrar_Resumo(objPlano, "Banco de dados");
        }

        // A versão de cada repositório é lida nele mesmo. Erro num repositório não cancela os outros
        private void Planejar_Repositorios(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, ConexaoSqlClient objConexao_CALTARIXAdmin, ConexaoSqlClient objConexao_Local)
        {
            // O pool de repositórios fica na própria base do cliente
            DataTable dtPool;

            try
            {
                // The pool is read from the client database, not from the admin one, ordered by
                // unit index so repositories plan and apply in that order.
                dtPool = objConexao_Local.Carregar_DataSet("SELECT rpool_id, rpool_label, rpool_index_unidade FROM Repositorio_Pool ORDER BY rpool_index_unidade").Tables[0];
            }
            catch (Exception myexception)
            {
                // Only a warning: the plan goes on to menus without any repository lines.
                Registrar("Repositórios: não foi possível ler o pool de repositórios da base. " + myexception.Message, eUpdater_Log_Tipo.Aviso);
                return;
            }

            if (dtPool.Rows.Count == 0)
            {
                Registrar("Repositórios: a base não tem repositórios registrados", eUpdater_Log_Tipo.OK);
                return;
            }

            foreach (DataRow curPool in dtPool.Rows)
            {
                // The label combines pool label and unit index, e.g. "Repositório Arquivos (#3:)",
                // and Classificar and Registrar_Resumo group lines by this text.
                string sAlvo = "Repositório " + curPool["rpool_label"] + " (#" + curPool["rpool_index_unidade"] + ":)";
                string sRepositorio_ID = curPool["rpool_id"].ToString();
                int iVersao_Atual;

                ConexaoSqlClient myConexao_Repo = null;

                try
                {
                    // Resolved through the client database's connection; a null result leaves the
                    // repository out of the plan with a warning.
                    myConexao_Repo = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(objConexao_Local, sRepositorio_ID);

                    if (myConexao_Repo == null)
                    {
                        Registrar(sAlvo + ": não encontrado na base, ficou fora da simulação", eUpdater_Log_Tipo.Aviso);
                        continue;
                    }

                    // Each repository's version is read from its own _CALTARIX_Updates,
                    // independent of the main database's version.
                    object oAux = myConexao_Repo.Pegar_Campo("SELECT MAX(updt_pkey) FROM _CALTARIX_Updates WHERE updt_sucesso = 1");

                    // A repository without a successful row in its own _CALTARIX_Updates has no
                    // starting point and is left out of the plan.
                    if (oAux == null || oAux == DBNull.Value)
                    {
                        Registrar(sAlvo + ": sem histórico de atualização em _CALTARIX_Updates, ficou fora da simulação. Sem isso não dá para saber de qual pacote partir", eUpdater_Log_Tipo.Erro);
                        continue;
                    }

                    // The repository's own version, independent of the main database's; each
                    // repository can be at a different package.
                    iVersao_Atual = Convert.ToInt32(oAux);
                }
                catch (Exception myexception)
                {
                    Registrar(sAlvo + ": não foi possível conectar. " + myexception.Message, eUpdater_Log_Tipo.Erro);
                    continue;
                }
                finally
                {
                    // The repository connection is closed before its plan query, which runs on the
                    // admin connection.
                    if (myConexao_Repo != null) myConexao_Repo.Fechar();
                }

                // A versão medida no repositório é a de partida dos pacotes
                objPlano.Versoes_Repositorio[sRepositorio_ID] = iVersao_Atual;

                StringBuilder mySQL = new StringBuilder();
                mySQL.Append("SELECT crupd_id, crupd_data, crupd_publicado, crupd_observacoes, ");
                mySQL.Append("crupi_id, crupi_ordem, crupi_ignorar_erro, crupi_especifico_conts_id, crupi_ignorar_conts_id, ");
                // Item que aponta uma procedure do catálogo traz o SQL dela
                mySQL.Append("crprc_nome AS Procedure_Nome, ");
                // ISNULL prefers the catalog procedure's SQL, so a line whose item names a
                // procedure shows that procedure's text in the summary.
                mySQL.Append("LEFT(ISNULL(crprc_sql, crupi_sql), " + (cntTamanho_Resumo * 4).ToString() + ") AS Resumo ");
                mySQL.Append("FROM CALTARIX_Admin_Repositorio_Updater ");
                mySQL.Append("LEFT JOIN CALTARIX_Admin_Repositorio_Updater_Item ON crupi_crupd_id = crupd_id ");
                // Joined on the item's SQL text equal to a procedure name: an item whose SQL is
                // exactly a catalog name takes that procedure, and Procedure_Nome then marks the
                // line for drop and recreate.
                mySQL.Append("LEFT JOIN CALTARIX_Admin_Repositorio_Updater_Procedures ON crupi_sql = crprc_nome ");
                // Only packages after this repository's version, e.g. version 30 plans from
                // package 31.
                mySQL.Append("WHERE crupd_id > " + iVersao_Atual.ToString() + " ");
                mySQL.Append("ORDER BY crupd_id, crupi_ordem, crupi_id");

                DataTable dtQry = objConexao_CALTARIXAdmin.Carregar_DataSet(mySQL.ToString()).Tables[0];

                // The line count before and after Classificar tells whether this repository had
                // anything pending.
                int iLinhas_Antes = objPlano.Linhas.Count;

                Classificar(objContexto, objPlano, dtQry, eUpdater_Alvo.Repositorio, sAlvo, sRepositorio_ID, "crupd", "crupi");

                // No new lines means the repository is up to date, so the message names its
                // version instead of a summary.
                if (objPlano.Linhas.Count == iLinhas_Antes)
                    Registrar(sAlvo + ": já está atualizado (versão " + iVersao_Atual.ToString() + ")", eUpdater_Log_Tipo.OK);
                else
                    Registrar_Resumo(objPlano, sAlvo);
            }
        }

        // Menus e diretivas são sempre reimportados: aqui só as contagens
        private void Planejar_Menus(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, ConexaoSqlClient objConexao_CALTARIXAdmin)
        {
            // Only counts are read; the actual import in Importar_Menus_Diretivas replaces
            // everything regardless of the plan.
            StringBuilder mySQL = new StringBuilder();
            mySQL.Append("SELECT ");
            mySQL.Append("(SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Modulo) AS Modulos, ");
            mySQL.Append("(SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Menu_Esquema WHERE atmes_conts_id IS NULL OR atmes_conts_id = " + objContexto.Contrato_ID.ToString() + ") AS Esquemas, ");
            mySQL.Append("(SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Menu INNER JOIN CALTARIX_Admin_ATMOS_Menu_Esquema ON atmnu_atmes_id = atmes_id ");
            mySQL.Append("  WHERE atmes_conts_id IS NULL OR atmes_conts_id = " + objContexto.Contrato_ID.ToString() + ") AS Menus, ");
            mySQL.Append("(SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Menu_Diretiva WHERE atmdr_especifico_conts_id IS NULL OR atmdr_especifico_conts_id = " + objContexto.Contrato_ID.ToString() + ") AS Diretivas");

            // One row of four counts, filtered by contract the same way the import filters schemes
            // and directives.
            DataRow dr = objConexao_CALTARIXAdmin.Carregar_DataSet(mySQL.ToString()).Tables[0].Rows[0];
            Registrar("Menus e diretivas: serão reimportados " + dr["Modulos"].ToString() + " módulos, " + dr["Esquemas"].ToString() + " esquemas com " + dr["Menus"].ToString() + " menus e " + dr["Diretivas"].ToString() + " diretivas", eUpdater_Log_Tipo.OK);
        }

        // Classifica cada linha do plano: a fila para no primeiro pacote não publicado, e itens
        // específicos de outro contrato ou ignorados por este contrato são pulados
        private void Classificar(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, DataTable dtQry, eUpdater_Alvo eAlvo, string sAlvo, string sRepositorio_ID, string sPacote, string sItem)
        {
            // Queue state lives only within one call, so each repository and the main database
            // have independent queues.
            bool bParado = false;
            int iPrimeiro_Parado = 0;

            foreach (DataRow curRow in dtQry.Rows)
            {
                // Every row becomes a line, even a package row without items, so pending packages
                // always appear in the plan.
                clsUpdater_Plano_Linha curLinha = new clsUpdater_Plano_Linha()
                {
                    Alvo_Tipo = eAlvo,
                    Alvo = sAlvo,
                    Repositorio_ID = sRepositorio_ID,
                    Pacote = Convert.ToInt32(curRow[sPacote + "_id"]),
                    Pacote_Data = curRow[sPacote + "_data"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(curRow[sPacote + "_data"]),
                    Pacote_Observacoes = curRow[sPacote + "_observacoes"].ToString()
                };

                // O LEFT JOIN devolve a coluna de item nula quando o pacote não tem item nenhum
                bool bTem_Item = curRow[sItem + "_id"] != DBNull.Value;

                // The item columns come back NULL from the LEFT JOIN when the package has no
                // items.
                if (bTem_Item)
                {
                    curLinha.Item = Convert.ToInt32(curRow[sItem + "_id"]);
                    curLinha.Ordem = curRow[sItem + "_ordem"] == DBNull.Value ? (int?)null : Convert.ToInt32(curRow[sItem + "_ordem"]);
                    // A NULL flag counts as false, so the item's errors stop the package.
                    curLinha.Ignora_Erro = curRow[sItem + "_ignorar_erro"] != DBNull.Value && Convert.ToBoolean(curRow[sItem + "_ignorar_erro"]);
                    // The summary is trimmed by Resumir to at most cntTamanho_Resumo characters
                    // plus "...".
                    curLinha.Resumo = Resumir(curRow["Resumo"].ToString());

                    // Com o nome da procedure, a aplicação derruba e recria a procedure
                    if (dtQry.Columns.Contains("Procedure_Nome") && curRow["Procedure_Nome"] != DBNull.Value) curLinha.Procedure = curRow["Procedure_Nome"].ToString();
                }

                // A NULL flag counts as unpublished, which stops the queue just like false.
                bool bPublicado = curRow[sPacote + "_publicado"] != DBNull.Value && Convert.ToBoolean(curRow[sPacote + "_publicado"]);

                // Packages 121 published, 122 unpublished with two items, 123 published: 121 is
                // classified normally, 122's first row is Parado_Nao_Publicado and its second
                // Fila_Parada, and 123's rows are Fila_Seguinte.
                if (bParado)
                {
                    // A fila para no primeiro parado
                    curLinha.Situacao_Tipo = curLinha.Pacote == iPrimeiro_Parado ? eUpdater_Plano_Situacao.Fila_Parada : eUpdater_Plano_Situacao.Fila_Seguinte;
                }
                else if (!bPublicado)
                {
                    bParado = true;
                    iPrimeiro_Parado = curLinha.Pacote;
                    curLinha.Situacao_Tipo = eUpdater_Plano_Situacao.Parado_Nao_Publicado;
                }
                else if (!bTem_Item)
                {
                    // A package with no items still takes a plan line, so it counts as pending and
                    // shows in the summary. It never reaches Executa, so Aplicar_Pacote runs
                    // nothing for it and only records it in CALTARIX_Updates.
                    curLinha.Situacao_Tipo = eUpdater_Plano_Situacao.Pacote_Sem_Itens;
                }
                else if (curRow[sItem + "_especifico_conts_id"] != DBNull.Value)
                {
                    // An item specific to a contract runs only for that contract and is skipped
                    // with Pula_Especifico_Outro_Contrato for any other.
                    curLinha.Situacao_Tipo = Convert.ToInt32(curRow[sItem + "_especifico_conts_id"]) == objContexto.Contrato_ID ? eUpdater_Plano_Situacao.Executa : eUpdater_Plano_Situacao.Pula_Especifico_Outro_Contrato;
                }
                else if (curRow[sItem + "_ignorar_conts_id"] != DBNull.Value && Convert.ToInt32(curRow[sItem + "_ignorar_conts_id"]) == objContexto.Contrato_ID)
                {
                    // O item vale para os outros contratos, e não é executado aqui
                    curLinha.Situacao_Tipo = eUpdater_Plano_Situacao.Pula_Contrato_Ignorado;
                }
                else
                {
                    // Any published item with no contract restriction that applies here runs.
                    curLinha.Situacao_Tipo = eUpdater_Plano_Situacao.Executa;
                }

                objPlano.Linhas.Add(curLinha);
            }
        }

        // Resume o alvo no log em números: pacotes, itens a executar, ignorados e pulados
        private void Registrar_Resumo(clsUpdater_Plano objPlano, string sAlvo)
        {
            // Lines are selected by label, so two targets with the same label would be counted
            // together.
            List<clsUpdater_Plano_Linha> lAlvo = objPlano.Linhas.Where(x => x.Alvo == sAlvo).ToList();

            if (lAlvo.Count == 0)
            {
                Registrar(sAlvo + ": já está atualizado", eUpdater_Log_Tipo.OK);
                return;
            }

            // Pending packages are the distinct package numbers among the lines, including ones
            // held in the queue.
            int iPacotes = lAlvo.Select(x => x.Pacote).Distinct().Count();
            int iExecuta = lAlvo.Count(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Executa);
            int iPulados = lAlvo.Count(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Pula_Especifico_Outro_Contrato || x.Situacao_Tipo == eUpdater_Plano_Situacao.Pula_Contrato_Ignorado);
            // Items with an ignorable error are also included in iExecuta; this count shows how
            // many of them are allowed to fail.
            int iIgnorados = lAlvo.Count(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Executa && x.Ignora_Erro);

            Registrar(sAlvo + ": " + iPacotes.ToString() + " pacotes pendentes (do " + lAlvo.Min(x => x.Pacote).ToString() + " ao " + lAlvo.Max(x => x.Pacote).ToString() + "), " + iExecuta.ToString() + " itens a executar (" + iIgnorados.ToString() + " com erro ignorado) e " + iPulados.ToString() + " pulados por contrato", eUpdater_Log_Tipo.OK);

            clsUpdater_Plano_Linha objParado = lAlvo.FirstOrDefault(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Parado_Nao_Publicado);

            if (objParado != null)
            {
                // Counts the distinct packages from the first unpublished one onward; with 121 to
                // 125 pending and 123 unpublished it reports 3.
                int iParados = lAlvo.Where(x => x.Pacote >= objParado.Pacote).Select(x => x.Pacote).Distinct().Count();
                Registrar(sAlvo + ": o pacote " + objParado.Pacote.ToString() + " não está publicado, e a fila para nele. Ele e os seguintes (" + iParados.ToString() + " pacotes) não serão aplicados até ser publicado", eUpdater_Log_Tipo.Aviso);
            }
        }

        private static string Resumir(string sSQL)
        {
            // Runs of whitespace, line breaks included, collapse to single spaces before the text
            // is cut.
            string sRetorno = Regex.Replace(sSQL, @"\s+", " ").Trim();
            // Text longer than 150 characters is cut at 150 and gets "..." appended; a
            // 149-character text is kept whole.
            return sRetorno.Length > cntTamanho_Resumo ? sRetorno.Substring(0, cntTamanho_Resumo) + "..." : sRetorno;
        }

        // O arquivo é partido no GO e aplicado lote a lote, sem transação: um lote com erro não
        // interrompe os outros. A cada cntProcedures_Aviso_A_Cada lotes o andamento é avisado
        private bool Aplicar_Procedures(clsUpdater_Contexto objContexto, clsUpdater_Arquivo_Procedures objArquivo)
        {
            // Blank batches are dropped before counting, so numbering, progress and totals refer
            // only to batches that run.
            List<SQLRun.SQLRun_Lote> lLotes = SQLRun.Separar_Lotes(objArquivo.Texto).Where(x => !string.IsNullOrWhiteSpace(x.Texto)).ToList();

            Registrar("Procedures: aplicando " + objArquivo.Descricao + "...", eUpdater_Log_Tipo.Andamento);

            ConexaoSqlClient myConexao = null;
            List<string> lFalhas = new List<string>();

            try
            {
                // A single connection serves the whole file.
                myConexao = Abrir_Conexao_Base(objContexto);

                for (int i = 0; i < lLotes.Count; i++)
                {
                    SQLRun.SQLRun_Lote myLote = lLotes[i];

                    try
                    {
                        // An explicit null transaction means each batch commits on its own; a
                        // failed batch does not undo earlier ones and is not undone by later ones.
                        for (int j = 0; j < myLote.Repeticoes; j++) myConexao.Executar_Sql(myLote.Texto, (Microsoft.Data.SqlClient.SqlTransaction)null, cntTimeout_Lote);
                    }
                    catch (Exception myexception)
                    {
                        // Failures are numbered among non-empty batches from 1, with the batch's
                        // starting line and, when Nome_Objeto finds one, the object name.
                        lFalhas.Add("lote " + (i + 1).ToString() + " (linha " + myLote.Linha_Inicial.ToString() + Nome_Objeto(myLote.Texto) + "): " + myexception.Message);
                        Registrar("Procedures: ERRO no " + lFalhas[lFalhas.Count - 1], eUpdater_Log_Tipo.Aviso);
                    }

                    // Progress every 500 batches, at 500, 1,000 and so on; a file of 499 batches
                    // has no progress lines.
                    if ((i + 1) % cntProcedures_Aviso_A_Cada == 0)
                        Registrar("Procedures: " + (i + 1).ToString("N0") + " de " + lLotes.Count.ToString("N0") + " lotes", eUpdater_Log_Tipo.Andamento);
                }

                if (lFalhas.Count == 0)
                {
                    Registrar("Procedures: OK (" + lLotes.Count.ToString("N0") + " lotes de " + objArquivo.Nome + ")", eUpdater_Log_Tipo.OK);
                }
                else
                {
                    // Failed batches make the run end with ressalvas, and the summary lists each
                    // one on its own line.
                    myHouve_Ressalva = true;
                    StringBuilder mySB = new StringBuilder();
                    mySB.Append("Procedures: concluído com " + lFalhas.Count.ToString() + " lotes com erro, de " + lLotes.Count.ToString("N0") + ". Os outros foram aplicados. Lotes com erro:");

                    foreach (string curFalha in lFalhas) mySB.Append("\n- " + curFalha);

                    Registrar(mySB.ToString(), eUpdater_Log_Tipo.Aviso);
                }

                // Returns true even with failed batches; false comes only from an exception
                // outside the batch loop, such as failing to open the connection.
                return true;
            }
            catch (Exception myexception)
            {
                Registrar("Procedures: não foi possível aplicar o arquivo. " + myexception.Message, eUpdater_Log_Tipo.Erro);
                return false;
            }
            finally
            {
                if (myConexao != null) myConexao.Fechar();
            }
        }

        private static string Nome_Objeto(string sLote)
        {
            // The regex matches at the first position where either form appears; "CREATE PROC
            // [Proc_X]" gives group 2 "[Proc_X]", returned as ", Proc_X".
            Match myMatch = myNome_Objeto.Match(sLote);
            if (!myMatch.Success) return string.Empty;
            return ", " + (myMatch.Groups[1].Success ? myMatch.Groups[1].Value : myMatch.Groups[2].Value).Trim('[', ']');
        }

        // O último arquivo de procedures aplicado com sucesso nesta base
        internal static Tuple<string, DateTime> Pegar_Ultimo_Arquivo(clsUpdater_Contexto objContexto)
        {
            // Returns null when nothing matches and on any error, which Avisar_Arquivo_Antigo
            // treats as no earlier file.
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                StringBuilder mySQL = new StringBuilder();
                mySQL.Append("SELECT TOP 1 cupex_arquivo, cupex_arquivo_data ");
                mySQL.Append("FROM CALTARIX_Admin_Updater_Execucao ");
                mySQL.Append("WHERE cupex_conts_id = " + objContexto.Contrato_ID.ToString() + " ");
                mySQL.Append("AND cupex_sql_servername = '" + objContexto.SQL_Servername.Replace("'", "''") + "' ");
                mySQL.Append("AND cupex_banco = '" + objContexto.Banco.Replace("'", "''") + "' ");
                // Only runs that ended O or R and had a file date count.
                mySQL.Append("AND cupex_arquivo_data IS NOT NULL AND cupex_resultado IN ('O', 'R') ");
                // Newest file date first; for equal dates the latest execution wins.
                mySQL.Append("ORDER BY cupex_arquivo_data DESC, cupex_id DESC");

                DataTable dtAplicado = myConexao.Carregar_DataSet(mySQL.ToString()).Tables[0];
                if (dtAplicado.Rows.Count == 0) return null;

                return Tuple.Create(dtAplicado.Rows[0]["cupex_arquivo"].ToString(), Convert.ToDateTime(dtAplicado.Rows[0]["cupex_arquivo_data"]));
            }
            catch { return null; }
            finally
            {
                if (myConexao != null) myConexao.Fechar();
            }
        }

        internal static string Avisar_Arquivo_Antigo(clsUpdater_Contexto objContexto, clsUpdater_Arquivo_Procedures objArquivo)
        {
            // No warning when there is no file or the file has no date to compare.
            if (objArquivo == null || !objArquivo.Data.HasValue) return string.Empty;

            Tuple<string, DateTime> myUltimo = Pegar_Ultimo_Arquivo(objContexto);

            // A warning only when an earlier applied file is strictly newer; the same date or an
            // older one returns an empty string.
            if (myUltimo == null || myUltimo.Item2 <= objArquivo.Data.Value) return string.Empty;

            return "ATENÇÃO: esta base já recebeu um arquivo de procedures mais novo (" + myUltimo.Item1 + ", de " + myUltimo.Item2.ToString("dd/MM/yyyy") + "). O escolhido é de " + objArquivo.Data.Value.ToString("dd/MM/yyyy") + ": aplicar volta procedures já corrigidas.";
        }

        // O primeiro comando que o SQL Server não deixa rodar dentro de transação, sem contar os comentários
        internal static string Comando_Fora_De_Transacao(string sSQL)
        {
            // Comments are removed first, so "-- BACKUP DATABASE" inside a comment is not
            // reported.
            Match myMatch = myFora_De_Transacao.Match(myComentarios.Replace(sSQL ?? string.Empty, " "));

            // The first match is upper-cased with its whitespace collapsed, e.g. "alter
            // database" becomes "ALTER DATABASE"; no match returns an empty string.
            return myMatch.Success ? Regex.Replace(myMatch.Value.ToUpperInvariant(), @"\s+", " ") : string.Empty;
        }

        // Testa os itens do pacote numa transação única, desfeita no fim
        internal List<clsUpdater_Teste_Item> Testar_Pacote(clsUpdater_Contexto objContexto, DataTable dtItens)
        {
            List<clsUpdater_Teste_Item> lRetorno = new List<clsUpdater_Teste_Item>();

            // Each row becomes a test item built with this contract's ID; items the constructor
            // sets to "PULADO" are not run.
            foreach (DataRow curRow in dtItens.Rows) lRetorno.Add(new clsUpdater_Teste_Item(curRow, objContexto.Contrato_ID));

            using (new clsUpdater_Escopo_Conexao(objContexto.Base))
            {
                ConexaoSqlClient myConexao = null;
                bool bViva = true;

                try
                {
                    myConexao = Abrir_Conexao_Base(objContexto);
                    // All items share one transaction that is never committed; the finally block
                    // rolls it back, so a test leaves no changes.
                    myConexao.Transacao_Begin();

                    foreach (clsUpdater_Teste_Item curItem in lRetorno)
                    {
                        if (curItem.Resultado == "PULADO") continue;

                        // O SQL Server desfez a transação num item anterior: os seguintes não são testados
                        if (!bViva)
                        {
                            curItem.Resultado = "NÃO TESTADO";
                            curItem.Mensagem = "O SQL Server desfez a transação num item anterior.";
                            continue;
                        }

                        Executar_Teste(myConexao, curItem);

                        // After any result other than OK, including ERRO IGNORADO, the transaction
                        // is checked; once it is no longer active, the remaining items are marked
                        // as not tested.
                        if (curItem.Resultado != "OK") bViva = Transacao_Viva(myConexao);
                    }
                }
                finally
                {
                    if (myConexao != null)
                    {
                        // Rollback and close each ignore their own errors, so a test failure never
                        // hides the item results.
                        try { if (myConexao.Em_Transacao) myConexao.Transacao_Rollback(); } catch { }
                        try { myConexao.Fechar(); } catch { }
                    }
                }
            }

            return lRetorno;
        }

        // Lote a lote, como a aplicação: a linha do erro é contada a partir do início do lote
        private void Executar_Teste(ConexaoSqlClient objConexao, clsUpdater_Teste_Item objItem)
        {
            System.Diagnostics.Stopwatch myCronometro = System.Diagnostics.Stopwatch.StartNew();
            int iLinha = 1;

            try
            {
                // Test items are read as main database items (cupdi_id) from the admin database.
                objItem.SQL = Pegar_SQL_Item(new clsUpdater_Plano_Linha() { Alvo_Tipo = eUpdater_Alvo.Banco, Item = objItem.ID });

                // Aviso, não barreira: o comando falha no teste mesmo estando certo
                string sFora = Comando_Fora_De_Transacao(objItem.SQL);
                // Only a warning: the item still runs, and such a command fails inside the test
                // transaction.
                if (!string.IsNullOrEmpty(sFora))
                    objItem.Aviso = sFora + " não roda dentro de transação: no teste falha mesmo estando certo";

                foreach (SQLRun.SQLRun_Lote curLote in SQLRun.Separar_Lotes(objItem.SQL))
                {
                    if (string.IsNullOrWhiteSpace(curLote.Texto)) continue;

                    // The start line of the current batch, used below to turn the server's line
                    // number into a line of the whole item.
                    iLinha = curLote.Linha_Inicial;
                    for (int i = 0; i < curLote.Repeticoes; i++) objConexao.Executar_Sql(curLote.Texto, objConexao.Transacao, cntTimeout_Lote);
                }

                objItem.Resultado = "OK";
            }
            catch (System.Data.SqlClient.SqlException myexception)
            {
                // An error marked to ignore is reported as ERRO IGNORADO, otherwise as ERRO.
                objItem.Resultado = objItem.Ignora_Erro ? "ERRO IGNORADO" : "ERRO";
                objItem.Erro = myexception.Number;
                objItem.Linha = iLinha + Math.Max(0, myexception.LineNumber - 1);
                objItem.Mensagem = myexception.Message;
            }
            catch (Exception myexception)
            {
                objItem.Resultado = objItem.Ignora_Erro ? "ERRO IGNORADO" : "ERRO";
                objItem.Mensagem = myexception.Message;
            }
            finally
            {
                myCronometro.Stop();
                // Duration as minutes, seconds and tenths, e.g. "01:05.3", set on every path
                // because it runs in finally.
                objItem.Duracao = myCronometro.Elapsed.ToString(@"mm\:ss\.f");
            }
        }

        // Nome da procedure/function/trigger num lote, comandos que o SQL Server não deixa rodar
        // dentro de transação e comentários de SQL
        private static readonly Regex myNome_Objeto = new Regex(@"(?:OBJECT_ID\s*\(\s*N?'([^']+)'|CREATE\s+(?:OR\s+ALTER\s+)?(?:PROCEDURE|PROC|FUNCTION|TRIGGER)\s+([^\s(]+))", RegexOptions.IgnoreCase);
        /// <summary>
        /// Whole-word matches of commands that cannot run inside a user transaction, such as ALTER
        /// DATABASE, BACKUP LOG, DBCC CHECKDB or any DBCC SHRINK variant, and any FULLTEXT
        /// statement.
        /// </summary>
        private static readonly Regex myFora_De_Transacao = new Regex(@"\b(?:ALTER\s+DATABASE|CREATE\s+DATABASE|DROP\s+DATABASE|BACKUP\s+(?:DATABASE|LOG)|RESTORE\s+(?:DATABASE|LOG)|FULLTEXT|DBCC\s+(?:SHRINK\w*|CHECKDB))\b", RegexOptions.IgnoreCase);
        private static readonly Regex myComentarios = new Regex(@"/\*.*?\*/|--[^\r\n]*", RegexOptions.Singleline);
    }
}
