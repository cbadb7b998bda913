/*
 * Connects to one database, reads its version, licence, compatibility and environment into a
 * clsUpdater_Contexto, builds a plan of pending database and repository packages without writing
 * anything, and applies that plan. Conectar fills the context first. Montar_Plano reads it and
 * returns the clsUpdater_Plano whose classified rows and starting versions Aplicar consumes.
 * Aplicar raises compatibility and then, as the operation allows, runs database packages,
 * repository packages, menus and directives, the procedures file and trigger recreation, one
 * transaction per package. The whole run is bracketed by a row in CALTARIX_Admin_Updater_Execucao.
 * Messages go through Registrar or Substituir_Ultimo to the CALTARIX_Log event and, during
 * Aplicar, into myLog_Execucao.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using CALTARIX.IO;
using BriveVan.Componentes.SQL_Editor;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using ValroZa.Sessao;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValroZa.Updater
{
    /// <summary>
    /// Atualiza uma base do ATMOS pelos pacotes do CALTARIX_Admin_Updater: Aplicar roda os itens, e Montar_Plano mostra o mesmo sem gravar nada.
    /// </summary>
    internal class clsUpdater
    {
        #region CONSTANTES

        /// <summary>
        /// Testar_Porta_Local waits this many milliseconds on the pending TCP connect, since
        /// WaitOne takes milliseconds, before reporting that no server answered.
        /// </summary>
        private const int cntTimeout_Porta_Local_ms = 1000;
        /// <summary>
        /// Assigned to SqlConnectionStringBuilder.ConnectTimeout, which is in seconds, so each
        /// server probed by Ler_Bases_Servidor gives up logging in after 2 s.
        /// </summary>
        private const int cntTimeout_Conexao_Local = 2;
        /// <summary>
        /// Passed as the timeout argument of Executar_Sql for every package batch, procedure batch,
        /// dropped procedure and the trigger recreation call.
        /// </summary>
        private const int cntTimeout_Lote = 1800;
        /// <summary>
        /// Session context key that Abrir_Conexao_Base sets to 1 on every base connection it opens.
        /// </summary>
        private const string cntAlreraismo_Pausa = "CALTARIX_Sinc_Pausa";
        /// <summary>
        /// Display length of a plan item summary. The planners fetch four times this (600
        /// characters) so that Resumir still has 150 left after collapsing whitespace.
        /// </summary>
        private const int cntTamanho_Resumo = 150;

        #endregion

        #region ATRIBUTOS

        /// <summary>
        /// Text log of the current Aplicar, stored in cupex_log by Fechar_Registro. It is null
        /// outside Aplicar, so Acumular drops messages from Conectar, Montar_Plano and the tests.
        /// </summary>
        private StringBuilder myLog_Execucao;
        /// <summary>
        /// Set by any step that ends with a warning. Aplicar resets it at the start and turns it
        /// into the 'R' result when no step failed.
        /// </summary>
        private bool myHouve_Ressalva;
        /// <summary>
        /// Maps a repository ID to the version it reached. Aplicar seeds it with the plan's
        /// starting versions, and Aplicar_Repositorios overwrites an entry after each committed
        /// package, so untouched repositories are reported with before equal to after.
        /// </summary>
        private Dictionary<string, int> myRepositorio_Versao = new Dictionary<string, int>();
        /// <summary>
        /// Maps a repository ID to its display label. It is filled only for repositories
        /// Aplicar_Repositorios actually visits; Registrar_Repositorios writes NULL as the name for
        /// the others.
        /// </summary>
        private Dictionary<string, string> myRepositorio_Nome = new Dictionary<string, string>();

        #endregion

        #region EVENTOS

        /// <summary>
        /// Raised for every message from Registrar and Substituir_Ultimo, with false or true
        /// respectively as the third argument of the event args.
        /// </summary>
        public event EventHandler<clsUpdater_Log_EventArgs> CALTARIX_Log;

        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>
        /// Builds the context in two stages: Ler_Base reads the target database, and
        /// Ler_CALTARIX_Admin reads the contract, the available versions and the environment.
        /// Conectado becomes true only when both succeed. A failed licence import still leaves it
        /// true, and so does a database with no update history, whose problem surfaces later in
        /// Planejar_Banco.
        /// </summary>
        public clsUpdater_Contexto Conectar(clsDatabase objBase, bool bImportar_Licenca = true)
        {
            clsUpdater_Contexto objContexto = new clsUpdater_Contexto();
            objContexto.Base = objBase;

            // Banco and the server are read inside the scope built from objBase, and that scope
            // spans both reads and the licence import.
            using (clsUpdater_Escopo_Conexao objEscopo_Conexao = new clsUpdater_Escopo_Conexao(objBase))
            {
                objContexto.Banco = GlobalUtil.Logon.SQL_Banco_Dados;
                objContexto.Servidor_Informado = objEscopo_Conexao.Servidor;

                // If either read fails, the context comes back with Conectado still false; the
                // error is already in the log.
                if (Ler_Base(objContexto) == false) return objContexto;
                if (Ler_CALTARIX_Admin(objContexto) == false) return objContexto;

                if (bImportar_Licenca) Importar_Licenca(objContexto);
            }

            objContexto.Conectado = true;
            return objContexto;
        }

        /// <summary>
        /// Reads the target database in order: a port test, the licensed company, server and
        /// machine names, environment clues, compatibility and SQL Server version, and the last
        /// successful update. It returns false on a missing licence or any exception. A missing
        /// update history is logged as an error but still returns true.
        /// </summary>
        private bool Ler_Base(clsUpdater_Contexto objContexto)
        {
            Registrar("Conectando a " + objContexto.Banco + " em " + objContexto.Servidor_Informado + ": aguarde...", eUpdater_Log_Tipo.Andamento);

            // A non-empty message from the port test counts as failure and ends the read before
            // any login is attempted.
            string sErro_Porta = Testar_Porta(objContexto.Servidor_Informado);
            if (string.IsNullOrEmpty(sErro_Porta) == false)
            {
                Registrar(sErro_Porta, eUpdater_Log_Tipo.Erro);
                return false;
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Ajustar_Timeout(GlobalUtil.Logon.String_Conexao, objContexto.Servidor_Informado));

                clsEmpresa objEmpresa = new clsEmpresa(null, objConexao);

                // Without a company row holding ID_Licenca there is no key for finding the
                // contract in Ler_CALTARIX_Admin, so the read stops here.
                if (objEmpresa.Carregar() == false || string.IsNullOrWhiteSpace(objEmpresa.ID_Licenca))
                {
                    Registrar("A base " + objContexto.Banco + " não tem empresa com licença cadastrada, e sem a licença não dá para achar o contrato. Confira se a base é mesmo do ATMOS", eUpdater_Log_Tipo.Erro);
                    return false;
                }

                // Stored uppercase, and used as it stands as the licence key in
                // Ler_CALTARIX_Admin.
                objContexto.Licenca_ID = objEmpresa.ID_Licenca.ToUpper();

                DataSet objDataSet = objConexao.Carregar_DataSet("SELECT @@SERVERNAME AS Servername, CAST(SERVERPROPERTY('ComputerNamePhysicalNetBIOS') AS VARCHAR(128)) AS Maquina, DB_NAME() AS Banco");

                objContexto.SQL_Servername = objDataSet.Tables[0].Rows[0]["Servername"].ToString();
                objContexto.SQL_Maquina = objDataSet.Tables[0].Rows[0]["Maquina"].ToString();
                // Banco is replaced by DB_NAME() from the server. Later queries and the
                // CALTARIX_Admin_Updater_Execucao rows use the name the server reports, not the
                // one from the logon.
                objContexto.Banco = objDataSet.Tables[0].Rows[0]["Banco"].ToString();

                // Fills SQL_Windows, SQL_Edicao, Outras_Estacoes and the restore data that
                // Classificar_Ambiente uses later; its own failures are swallowed there.
                Ler_Indicios(objContexto, objConexao);

                objDataSet = objConexao.Carregar_DataSet("SELECT (SELECT compatibility_level FROM sys.databases WHERE name = DB_NAME()) AS Compat, CAST(PARSENAME(CAST(SERVERPROPERTY('ProductVersion') AS VARCHAR(32)), 4) AS INT) AS Versao_Major, CAST(SERVERPROPERTY('ProductVersion') AS VARCHAR(32)) AS Versao");

                objContexto.Compat_Atual = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["Compat"]);
                // The highest compatibility level is the major version times ten. For example,
                // ProductVersion '15.0.2000.5' gives PARSENAME(...,4) = 15 and Compat_Maximo 150.
                objContexto.Compat_Maximo = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["Versao_Major"]) * 10;
                objContexto.SQL_Versao = objDataSet.Tables[0].Rows[0]["Versao"].ToString();

                // Only successful rows count, and the highest updt_pkey is taken as the current
                // version. Rows 300 (success) and 301 (failed) give Versao_Atual 300.
                objDataSet = objConexao.Carregar_DataSet("SELECT TOP 1 updt_pkey, updt_data_update FROM CALTARIX_Updates WHERE updt_sucesso = 1 ORDER BY updt_pkey DESC");

                if (objDataSet.Tables[0].Rows.Count > 0)
                {
                    objContexto.Versao_Atual = Convert.ToInt32(objDataSet.Tables[0].Rows[0]["updt_pkey"]);
                    objContexto.Versao_Atual_Data = Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["updt_data_update"]);
                }
                else
                {
                    objContexto.Versao_Atual = null;
                }

                Substituir_Ultimo("Conectando a " + objContexto.Banco + " em " + objContexto.Servidor_Informado + ": OK", eUpdater_Log_Tipo.OK);

                if (string.IsNullOrEmpty(objContexto.Aviso_Compat_Baixa) == false)
                {
                    Registrar(objContexto.Aviso_Compat_Baixa, eUpdater_Log_Tipo.Aviso);
                }

                // Warns that Aplicar will raise the level; Elevar_Compatibilidade does the raise
                // using these same two values.
                if (objContexto.Compat_Atual < objContexto.Compat_Maximo)
                {
                    Registrar("Compatibilidade da base: " + SQLRestore.Descrever_Compat(objContexto.Compat_Atual) + ". Ao aplicar, sobe para " + SQLRestore.Descrever_Compat(objContexto.Compat_Maximo) + ", a máxima deste SQL Server", eUpdater_Log_Tipo.Aviso);
                }

                // Without a version Planejar_Banco has nothing to start from and plans no database
                // packages, yet this method still returns true and Conectar still connects.
                if (objContexto.Versao_Atual.HasValue == false)
                {
                    Registrar("Esta base não tem histórico de atualização: a tabela CALTARIX_Updates está vazia ou não tem nenhuma atualização com sucesso. Sem isso não dá para saber de qual pacote partir, e a base não será atualizada. Confira se a base é mesmo do ATMOS e, se for, registre em CALTARIX_Updates o último pacote que ela já tem", eUpdater_Log_Tipo.Erro);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the queries above, such as a missing CALTARIX_Updates table,
                // is logged here and stops Conectar.
                Registrar("Não foi possível ler a base " + objContexto.Banco + ". " + ex.Message, eUpdater_Log_Tipo.Erro);
                return false;
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Indícios que, junto com a declaração, decidem se é produção: estação Server, mais de uma estação na base, Standard/Enterprise fora da máquina do banco.
        /// Falha em qualquer um vira nulo ou 0, e o indício deixa de contar.
        /// </summary>
        private void Ler_Indicios(clsUpdater_Contexto objContexto, ConexaoSqlClient objConexao)
        {
            try
            {
                DataSet objDataSet = objConexao.Carregar_DataSet("SELECT @@VERSION AS Versao, CAST(SERVERPROPERTY('Edition') AS VARCHAR(128)) AS Edicao");

                //- O @@VERSION traz "Microsoft SQL Server 2019 ... on Windows Server 2016 Datacenter 10.0"
                string sVersao = objDataSet.Tables[0].Rows[0]["Versao"].ToString();
                int iPosicao_On = sVersao.LastIndexOf(" on ", StringComparison.OrdinalIgnoreCase);

                // Taking the text after the last ' on ' leaves 'Windows Server 2016 Datacenter
                // 10.0' for the example above. With no ' on ' the value is empty, and
                // Listar_Indicios finds no Windows Server clue.
                objContexto.SQL_Windows = iPosicao_On >= 0 ? sVersao.Substring(iPosicao_On + 4).Trim() : string.Empty;
                objContexto.SQL_Edicao = objDataSet.Tables[0].Rows[0]["Edicao"].ToString();
            }
            catch { }

            try
            {
                // Counts the distinct client host names that have user sessions in this database,
                // excluding this station's own HOST_NAME(). Two other PCs connected give 2, which
                // is one production clue.
                objContexto.Outras_Estacoes = Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(DISTINCT host_name) FROM sys.dm_exec_sessions WHERE database_id = DB_ID() AND is_user_process = 1 AND ISNULL(host_name, '') <> '' AND host_name <> HOST_NAME()"));
            }
            catch { objContexto.Outras_Estacoes = 0; }

            try
            {
                // Takes MAX over the msdb restore history for this database name; no row gives
                // NULL and a null Ultimo_Restore. Restore_Lido records whether the query ran,
                // because Ler_Declaracao refuses every declaration when it did not.
                object objRestore = objConexao.Pegar_Campo("SELECT MAX(restore_date) FROM msdb.dbo.restorehistory WHERE destination_database_name = DB_NAME()");
                objContexto.Ultimo_Restore = (objRestore == null || objRestore == DBNull.Value) ? (DateTime?)null : Convert.ToDateTime(objRestore);
                objContexto.Restore_Lido = true;
            }
            catch { objContexto.Restore_Lido = false; }
        }

        /// <summary>
        /// Looks up the contract by licence in the admin database and reads the licence validity.
        /// It then reads the highest package IDs, published or not, for the database and for
        /// repositories, and classifies the environment. Returns false when the contract is missing
        /// or the admin connection or a query fails.
        /// </summary>
        private bool Ler_CALTARIX_Admin(clsUpdater_Contexto objContexto)
        {
            Registrar("Buscando o contrato da licença " + objContexto.Licenca_ID + ": aguarde...", eUpdater_Log_Tipo.Andamento);

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                clsCALTARIX_Admin_Contrato_Servico objContrato = new clsCALTARIX_Admin_Contrato_Servico(null, objConexao);
                objContrato.Licenca_ID = objContexto.Licenca_ID;

                if (objContrato.Carregar_Por_Licenca() == false)
                {
                    Registrar("A licença " + objContexto.Licenca_ID + " desta base não foi encontrada no pool de licenças da CALTARIX Sistemas. Confira a licença cadastrada na empresa da base", eUpdater_Log_Tipo.Erro);
                    return false;
                }

                objContexto.Contrato_ID = Convert.ToInt32(objContrato.ID);
                objContexto.Contrato_Numero = objContrato.Numero;

                // A contract without a Cliente leaves Razao_Social and Endereco unset. A client
                // without a commercial address gets an empty Endereco.
                if (objContrato.Cliente != null)
                {
                    objContexto.Razao_Social = objContrato.Cliente.Razao_Social;
                    objContexto.Endereco = objContrato.Cliente.Endereco_Comercial == null ? string.Empty : objContrato.Cliente.Endereco_Comercial.Endereco_Completo;
                }

                try
                {
                    DateTime dtValidade = GlobalUtil.CALTARIXAdmin.Pegar_Validade_Licenca(objConexao, objContrato.Licenca);
                    // DateTime.MinValue from Pegar_Validade_Licenca, or any exception, leaves
                    // Licenca_Validade null, which makes Importar_Licenca skip with a warning.
                    objContexto.Licenca_Validade = dtValidade == DateTime.MinValue ? (DateTime?)null : dtValidade;
                }
                catch { objContexto.Licenca_Validade = null; }

                Substituir_Ultimo("Buscando o contrato da licença " + objContexto.Licenca_ID + ": OK", eUpdater_Log_Tipo.OK);

                object objMaximo = objConexao.Pegar_Campo("SELECT MAX(cupds_id) FROM CALTARIX_Admin_Updater");
                // An empty CALTARIX_Admin_Updater gives 0 here, whereas Ler_Bases_Servidores keeps
                // null for the same case.
                objContexto.Versao_Disponivel = (objMaximo == null || objMaximo == DBNull.Value) ? 0 : Convert.ToInt32(objMaximo);

                objMaximo = objConexao.Pegar_Campo("SELECT MAX(crupd_id) FROM CALTARIX_Admin_Repositorio_Updater");
                objContexto.Versao_Repositorio_Disponivel = (objMaximo == null || objMaximo == DBNull.Value) ? 0 : Convert.ToInt32(objMaximo);

                Classificar_Ambiente(objContexto, objConexao);
                // Only Copia_Estacao and Producao are logged as OK. Declarado, Producao_Provavel
                // and Nao_Identificado are logged as warnings.
                Registrar("Ambiente: " + objContexto.Ambiente_Descricao + " (" + objContexto.Ambiente_Motivo + ")", objContexto.Ambiente == eUpdater_Ambiente.Copia_Estacao || objContexto.Ambiente == eUpdater_Ambiente.Producao ? eUpdater_Log_Tipo.OK : eUpdater_Log_Tipo.Aviso);

                return true;
            }
            catch (Exception ex)
            {
                Registrar("Não foi possível consultar o servidor da CALTARIX Sistemas (contrato e versões disponíveis). " + ex.Message, eUpdater_Log_Tipo.Erro);
                return false;
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Ordem da classificação: máquina segura, base reportada pelo serviço do cliente, declaração do técnico, indícios de produção.
        /// Só vale a declaração posterior ao último restore da base.
        /// Sem declaração e sem indício de produção fica "não identificado".
        /// </summary>
        private void Classificar_Ambiente(clsUpdater_Contexto objContexto, ConexaoSqlClient objConexao_CALTARIXAdmin)
        {
            // Compares the machine name reported by SERVERPROPERTY with this station's name,
            // ignoring case. The safe-machine rule can apply only when they match.
            bool bServidor_Local = string.Equals(objContexto.SQL_Maquina, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
            string sEvidencia_Maquina = string.Empty;

            //- A máquina segura manda antes de qualquer dado do cliente, inclusive a declaração dele
            if (bServidor_Local)
            {
                if (clsBloqueio_Sessao.Maquina_Segura)
                {
                    objContexto.Ambiente = eUpdater_Ambiente.Copia_Estacao;
                    objContexto.Ambiente_Motivo = "SQL Server nesta estação, que é a sua máquina segura";
                    return;
                }

                // A local but unapproved machine decides nothing; this text is kept only for the
                // final 'not identified' reason.
                sEvidencia_Maquina = "SQL Server nesta máquina, mas ela não é a sua máquina segura aprovada";
            }

            StringBuilder sSQL = new StringBuilder();
            sSQL.Append("SELECT COUNT(*) ");
            sSQL.Append("FROM CALTARIX_Admin_Contrato_Servico_Info_BD ");
            sSQL.Append("WHERE cifdb_conts_id = " + objContexto.Contrato_ID + " ");
            sSQL.Append("AND cifdb_servername = '" + objContexto.SQL_Servername.Replace("'", "''") + "' ");
            sSQL.Append("AND cifdb_db_name = '" + objContexto.Banco.Replace("'", "''") + "'");

            // A row in CALTARIX_Admin_Contrato_Servico_Info_BD for this contract, @@SERVERNAME and
            // database name makes the base production, ahead of any technician's declaration.
            if (Convert.ToInt32(objConexao_CALTARIXAdmin.Pegar_Campo(sSQL.ToString())) > 0)
            {
                objContexto.Ambiente = eUpdater_Ambiente.Producao;
                objContexto.Ambiente_Motivo = "o serviço do cliente reporta esta base";
                return;
            }

            // Ler_Declaracao fills Declarado_Producao, Declarado_Em and Declarado_Por only when it
            // returns true, which is why Declarado_Em has a value in the message below.
            if (Ler_Declaracao(objContexto, objConexao_CALTARIXAdmin))
            {
                objContexto.Ambiente = eUpdater_Ambiente.Declarado;
                objContexto.Ambiente_Motivo = objContexto.Declarado_Por + " declarou em " + objContexto.Declarado_Em.Value.ToString("dd/MM/yyyy HH:mm") + " que " + (objContexto.Declarado_Producao ? "é a base de produção" : "não é a base de produção");
                return;
            }

            //- Servidor Windows, mais de uma estação na base, Standard ou Enterprise fora da máquina do banco: cada um sozinho não prova produção, somados indicam
            List<string> listIndicios = Listar_Indicios(objContexto);

            // Any single clue is enough for Producao_Provavel. The reasons are joined with commas,
            // e.g. 'Windows Server 2019 Standard 10.0, 2 outras estações conectadas na base,
            // edição Standard Edition (64-bit)'.
            if (listIndicios.Count > 0)
            {
                objContexto.Ambiente = eUpdater_Ambiente.Producao_Provavel;
                objContexto.Ambiente_Motivo = string.Join(", ", listIndicios);
                return;
            }

            // Reached when there is no reported base, no valid declaration and no clue. The reason
            // lists the local-machine evidence if any, then 'nenhum indício de produção', then the
            // Developer edition when it applies.
            objContexto.Ambiente = eUpdater_Ambiente.Nao_Identificado;

            List<string> listSobra = new List<string>();
            if (string.IsNullOrEmpty(sEvidencia_Maquina) == false) listSobra.Add(sEvidencia_Maquina);
            listSobra.Add("nenhum indício de produção");
            if (objContexto.SQL_Edicao.IndexOf("Developer", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                listSobra.Add("edição Developer");
            }

            objContexto.Ambiente_Motivo = string.Join(", ", listSobra);
        }

        private bool Ler_Declaracao(clsUpdater_Contexto objContexto, ConexaoSqlClient objConexao_CALTARIXAdmin)
        {
            //- Sem a leitura do restore a declaração não vale
            if (objContexto.Restore_Lido == false) return false;

            StringBuilder sSQL = new StringBuilder();
            sSQL.Append("SELECT TOP 1 cupex_producao, cupex_fim, ISNULL(US.cuse_alia, '') AS Tecnico ");
            sSQL.Append("FROM CALTARIX_Admin_Updater_Execucao ");
            sSQL.Append("LEFT JOIN CALTARIX_Sessao SS ON SS.sessa_id = cupex_sessa_id ");
            sSQL.Append("LEFT JOIN CALTARIX_User US ON US.cuse_pkey = SS.sessa_cuse_fkey ");
            sSQL.Append("WHERE cupex_conts_id = " + objContexto.Contrato_ID + " ");
            sSQL.Append("AND cupex_sql_servername = '" + objContexto.SQL_Servername.Replace("'", "''") + "' ");
            sSQL.Append("AND cupex_sql_maquina = '" + objContexto.SQL_Maquina.Replace("'", "''") + "' ");
            sSQL.Append("AND cupex_banco = '" + objContexto.Banco.Replace("'", "''") + "' ");
            sSQL.Append("AND cupex_classificacao IN ('T', 'P', 'D') ");
            sSQL.Append("AND cupex_fim IS NOT NULL ");
            sSQL.Append("ORDER BY cupex_id DESC");

            DataSet objDataSet;
            // A failed query counts as no declaration rather than an error, so classification
            // moves on to the clues.
            try { objDataSet = objConexao_CALTARIXAdmin.Carregar_DataSet(sSQL.ToString()); }
            catch { return false; }

            if (objDataSet.Tables[0].Rows.Count == 0) return false;

            DataRow objLinha = objDataSet.Tables[0].Rows[0];
            DateTime dtFim = Convert.ToDateTime(objLinha["cupex_fim"]);

            // A restore after the declaration discards it: declared at 10:00 and restored at 11:00
            // gives false. With no restore in the history (null) the declaration stands.
            if (objContexto.Ultimo_Restore.HasValue && objContexto.Ultimo_Restore.Value > dtFim) return false;

            objContexto.Declarado_Producao = Convert.ToBoolean(objLinha["cupex_producao"]);
            objContexto.Declarado_Em = dtFim;
            // An empty technician alias, which happens when the LEFT JOINs find no session or
            // user, is shown as 'um técnico'.
            objContexto.Declarado_Por = string.IsNullOrEmpty(objLinha["Tecnico"].ToString()) ? "um técnico" : objLinha["Tecnico"].ToString();

            return true;
        }

        /// <summary>
        /// Returns the production clues as readable texts; an empty list means no clue. The
        /// Developer edition returns the empty list before any other check.
        /// </summary>
        private static List<string> Listar_Indicios(clsUpdater_Contexto objContexto)
        {
            List<string> listIndicios = new List<string>();

            if (objContexto.SQL_Edicao.IndexOf("Developer", StringComparison.OrdinalIgnoreCase) >= 0) return listIndicios;

            // A Windows Server OS is a clue, and its full name is the text shown.
            if (objContexto.SQL_Windows.IndexOf("Windows Server", StringComparison.OrdinalIgnoreCase) >= 0) listIndicios.Add(objContexto.SQL_Windows);
            if (objContexto.Outras_Estacoes > 0) listIndicios.Add(objContexto.Outras_Estacoes == 1 ? "1 outra estação conectada na base" : objContexto.Outras_Estacoes + " outras estações conectadas na base");

            // Standard or Enterprise counts differently depending on the other clues. On its own
            // it is a clue only when the server address is not local. Next to another clue it is
            // always added as a further reason.
            bool bEditor_Servidor = objContexto.SQL_Edicao.IndexOf("Standard", StringComparison.OrdinalIgnoreCase) >= 0 || objContexto.SQL_Edicao.IndexOf("Enterprise", StringComparison.OrdinalIgnoreCase) >= 0;
            if (bEditor_Servidor && listIndicios.Count == 0 && Servidor_Local(objContexto.Servidor_Informado) == false) listIndicios.Add("edição " + objContexto.SQL_Edicao + " em servidor remoto");
            else if (bEditor_Servidor && listIndicios.Count > 0) listIndicios.Add("edição " + objContexto.SQL_Edicao);

            return listIndicios;
        }

        /// <summary>
        /// Importa a validade da licença do contrato para o servidor SQL da base.
        /// </summary>
        private void Importar_Licenca(clsUpdater_Contexto objContexto)
        {
            // Without a validity there is nothing to import; the warning is logged and Conectar
            // still succeeds.
            if (objContexto.Licenca_Validade.HasValue == false)
            {
                Registrar("O contrato não tem validade no pool de licenças da CALTARIX Sistemas, então a licença do servidor não foi atualizada", eUpdater_Log_Tipo.Aviso);
                return;
            }

            Registrar("Importando a licença para o servidor: aguarde...", eUpdater_Log_Tipo.Andamento);

            ConexaoSqlClient objConexao = null;

            try
            {
                // Uses the master connection string, with the timeout adjusted for this server,
                // rather than the database connection string.
                objConexao = new ConexaoSqlClient(Ajustar_Timeout(GlobalUtil.Logon.String_Conexao_Master, objContexto.Servidor_Informado));
                GlobalUtil.CALTARIXAdmin.Atualizar_Licenca(objConexao, objContexto.Licenca_Validade.Value);

                Substituir_Ultimo("Licença importada para o servidor. Expira em " + objContexto.Licenca_Validade.Value.ToString("dd/MM/yyyy"), eUpdater_Log_Tipo.OK);
            }
            catch (Exception ex)
            {
                // A failure is logged as an error but leaves Conectado as Conectar sets it.
                Registrar("Não foi possível importar a licença para o servidor. " + ex.Message, eUpdater_Log_Tipo.Erro);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        internal static string Testar_Porta(string sServidor)
        {
            return SQLConexao_Rapida.Testar_Porta(sServidor);
        }

        internal static string Ler_Valor_Xml(string sValor)
        {
            return SQLConexao_Rapida.Ler_Valor_Xml(sValor);
        }

        /// <summary>
        /// As bases cadastradas que esta máquina enxerga: as do ServidoresConexoes.xml que pertencem a ela.
        /// </summary>
        internal static List<clsDatabase> Ler_Bases()
        {
            List<clsDatabase> listBases = new List<clsDatabase>();

            // Keeps only the entries of the XML file next to the executable that
            // SQLConexao_Rapida.Pertence_Estacao accepts.
            foreach (clsDatabase objBase in GlobalUtil.Logon.Ler_XML(Application.StartupPath))
            {
                if (SQLConexao_Rapida.Pertence_Estacao(objBase)) listBases.Add(objBase);
            }

            return listBases;
        }

        /// <summary>
        /// Os servidores deste computador que aparecem nas bases do ServidoresConexoes.xml: os cujo endereço é nesta máquina,
        /// sem repetir um por base de uma mesma instância.
        /// </summary>
        internal static List<clsDatabase> Ler_Servidores_Locais()
        {
            // Keeps the bases whose decoded server address is local and groups them by that
            // address, trimmed and uppercased, taking the first base of each group. So 'srv\SQL'
            // and ' SRV\sql ' become one entry.
            return (from x in Ler_Bases() where Servidor_Local(Ler_Valor_Xml(x.Servidor)) group x by Ler_Valor_Xml(x.Servidor).Trim().ToUpper() into g select g.First()).ToList();
        }

        /// <summary>
        /// Uma consulta entre os bancos de cada servidor. Uma por servidor, não por banco: cada consulta leva o tempo de um login.
        /// </summary>
        internal static List<clsUpdater_Fila_Linha> Ler_Bases_Servidores(IEnumerable<clsDatabase> listServidores, List<string> listFalhas)
        {
            // Reads the newest package ID once from the admin database and probes every server in
            // parallel. It then walks the results in input order, reporting unreachable servers in
            // listFalhas and turning each database row into a queue line. Each line copies the
            // address and credentials of the server entry and uses the database name as both Nome
            // and BancoDados.
            List<clsUpdater_Fila_Linha> listLinhas = new List<clsUpdater_Fila_Linha>();
            // Holds the @@SERVERNAME of each instance already listed, compared ignoring case.
            HashSet<string> setServidores_Lidos = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            int? iVersao_Disponivel = null;

            ConexaoSqlClient objConexao_CALTARIXAdmin = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            try
            {
                object objMaximo = objConexao_CALTARIXAdmin.Pegar_Campo("SELECT MAX(cupds_id) FROM CALTARIX_Admin_Updater");
                // An empty package table leaves the available version null on every line. An
                // exception here is not caught: it reaches the caller after the connection is
                // closed.
                iVersao_Disponivel = (objMaximo == null || objMaximo == DBNull.Value) ? (int?)null : Convert.ToInt32(objMaximo);
            }
            finally
            {
                objConexao_CALTARIXAdmin.Fechar();
            }

            List<clsDatabase> listOrdem = listServidores.ToList();
            // One slot per server, written only by that server's own Parallel.For iteration. No
            // locking is needed, and the later loop sees the results in input order.
            Tuple<DataTable, string>[] objResultados = new Tuple<DataTable, string>[listOrdem.Count];

            //- Um servidor fora do ar gasta o tempo do login antes de desistir, e uma por vez isso virava uma espera inteira por cada uma
            Parallel.For(0, listOrdem.Count, i =>
            {
                // System databases (database_id 4 or less), databases that are not online,
                // read-only databases and databases without access are skipped. Only databases
                // that have dbo.CALTARIX_Updates are listed.
                objResultados[i] = Ler_Bases_Servidor(listOrdem[i], "SET NOCOUNT ON\r\n" +
                    "DECLARE @t TABLE (banco sysname NOT NULL, versao int NULL)\r\n" +
                    "DECLARE @b sysname, @s nvarchar(max), @v int\r\n" +
                    "DECLARE c CURSOR LOCAL FAST_FORWARD FOR\r\n" +
                    "    SELECT name FROM sys.databases\r\n" +
                    "    WHERE database_id > 4 AND state = 0 AND is_read_only = 0 AND HAS_DBACCESS(name) = 1\r\n" +
                    "OPEN c\r\n" +
                    "FETCH NEXT FROM c INTO @b\r\n" +
                    "WHILE @@FETCH_STATUS = 0\r\n" +
                    "BEGIN\r\n" +
                    "    IF OBJECT_ID(QUOTENAME(@b) + N'.dbo.CALTARIX_Updates', N'U') IS NOT NULL\r\n" +
                    "    BEGIN\r\n" +
                    "        SET @v = NULL\r\n" +
                    "        SET @s = N'SELECT @v = MAX(updt_pkey) FROM ' + QUOTENAME(@b) + N'.dbo.CALTARIX_Updates'\r\n" +
                    "        EXEC sp_executesql @s, N'@v int OUTPUT', @v = @v OUTPUT\r\n" +
                    "        INSERT INTO @t (banco, versao) VALUES (@b, @v)\r\n" +
                    "    END\r\n" +
                    "    FETCH NEXT FROM c INTO @b\r\n" +
                    "END\r\n" +
                    "CLOSE c\r\n" +
                    "DEALLOCATE c\r\n" +
                    "SELECT @@SERVERNAME AS servidor, banco, versao FROM @t ORDER BY banco");
            });

            for (int iIndice = 0; iIndice < listOrdem.Count; iIndice++)
            {
                clsDatabase objServidor = listOrdem[iIndice];

                // A non-empty message means the port test or the query failed; the server is
                // reported with its trimmed address and skipped.
                if (string.IsNullOrEmpty(objResultados[iIndice].Item2) == false)
                {
                    listFalhas.Add(Ler_Valor_Xml(objServidor.Servidor).Trim() + ": " + objResultados[iIndice].Item2);
                    continue;
                }

                DataTable dtResultado = objResultados[iIndice].Item1;

                // Servers are de-duplicated by @@SERVERNAME, so two addresses that reach the same
                // instance are listed once, and the first in input order wins. An instance with no
                // base containing CALTARIX_Updates gives no rows and is skipped.
                if (dtResultado.Rows.Count == 0 || setServidores_Lidos.Add(dtResultado.Rows[0]["servidor"].ToString()) == false) continue;

                foreach (DataRow objLinha in dtResultado.Rows)
                {
                    clsUpdater_Fila_Linha objItem = new clsUpdater_Fila_Linha(new clsDatabase()
                    {
                        Nome = objLinha["banco"].ToString(),
                        Servidor = objServidor.Servidor,
                        BancoDados = objLinha["banco"].ToString(),
                        Usuario = objServidor.Usuario,
                        Senha = objServidor.Senha
                    });

                    // A NULL version means CALTARIX_Updates exists but has no rows.
                    objItem.Versao_Atual = objLinha["versao"] == DBNull.Value ? (int?)null : Convert.ToInt32(objLinha["versao"]);
                    objItem.Versao_Disponivel = iVersao_Disponivel;
                    listLinhas.Add(objItem);
                }
            }

            return listLinhas;
        }

        /// <summary>
        /// Runs the whole-server script against master for one server. It returns either the result
        /// table with an empty message, or null with the error message, so a failing server does
        /// not abort the Parallel.For.
        /// </summary>
        private static Tuple<DataTable, string> Ler_Bases_Servidor(clsDatabase objServidor, string sSQL)
        {
            string sServidor = Ler_Valor_Xml(objServidor.Servidor).Trim();

            //- A porta sem resposta resolve em 1 s, antes do login
            string sErro_Porta = Testar_Porta_Local(sServidor);
            if (string.IsNullOrEmpty(sErro_Porta) == false) return Tuple.Create<DataTable, string>(null, sErro_Porta);

            SqlConnectionStringBuilder objStringConexao = new SqlConnectionStringBuilder
            {
                DataSource = sServidor,
                InitialCatalog = "master",
                UserID = Ler_Valor_Xml(objServidor.Usuario),
                Password = Ler_Valor_Xml(objServidor.Senha),
                //- 2 s e sem reconectar: o padrão são 15 s de login e 1 s a mais de recuperação de falhas por tentativa, uma por servidor
                ConnectTimeout = cntTimeout_Conexao_Local,
                ConnectRetryCount = 0,
                TrustServerCertificate = true
            };

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(objStringConexao.ConnectionString);

                DataSet objDataSet = objConexao.Carregar_DataSet(sSQL);

                // The last table is taken because the final SELECT of the script is the result set
                // wanted.
                return Tuple.Create<DataTable, string>(objDataSet.Tables[objDataSet.Tables.Count - 1], string.Empty);
            }
            catch (Exception ex)
            {
                return Tuple.Create<DataTable, string>(null, ex.Message);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Testa a porta TCP do servidor antes do login. Instância nomeada sem porta não é testada.
        /// </summary>
        private static string Testar_Porta_Local(string sServidor)
        {
            // Parses the address the way SQL Server does: an optional 'tcp:' prefix, then host,
            // instance and port. 'tcp:srv\inst,1500' tests srv on 1500, and 'srv' tests srv on
            // 1433. 'srv\inst' and a non-numeric port are not tested and return empty, which
            // callers read as no error.
            string sAlvo = sServidor;
            if (sAlvo.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase)) sAlvo = sAlvo.Substring(4);

            string sHost;
            int iPorta;

            if (sAlvo.Contains(","))
            {
                string[] listPartes = sAlvo.Split(',');
                // With a comma the instance name is dropped, because the port is given explicitly.
                sHost = listPartes[0].Split('\\')[0].Trim();
                if (int.TryParse(listPartes[1].Trim(), out iPorta) == false) return string.Empty;
            }
            else
            {
                if (sAlvo.Contains("\\")) return string.Empty;

                sHost = sAlvo.Trim();
                iPorta = 1433;
            }

            // '.' and '(local)' are not resolvable host names, so they become localhost before
            // connecting.
            if (sHost == "." || sHost.Equals("(local)", StringComparison.OrdinalIgnoreCase)) sHost = "localhost";

            try
            {
                using (TcpClient objCliente = new TcpClient())
                {
                    IAsyncResult objResultado = objCliente.BeginConnect(sHost, iPorta, null, null);

                    // Connected must also be true. The wait handle signals whenever the attempt
                    // ends, including a refused connection, so the signal alone does not prove the
                    // port answered.
                    if (objResultado.AsyncWaitHandle.WaitOne(cntTimeout_Porta_Local_ms) && objCliente.Connected)
                    {
                        objCliente.EndConnect(objResultado);
                        return string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // DNS or socket errors, including one rethrown by EndConnect, become a 'did not
                // answer' message instead of an exception.
                return "não respondeu (" + ex.Message + ")";
            }

            // Reached on timeout, or when an attempt completed without connecting. The TcpClient
            // is disposed with the connect still pending.
            return "nenhum SQL Server respondeu na porta " + iPorta + " desta estação";
        }

        internal static string Ajustar_Timeout(string sString_Conexao, string sServidor)
        {
            return SQLConexao_Rapida.Ajustar_Timeout(sString_Conexao, sServidor);
        }

        internal static bool Servidor_Local(string sServidor)
        {
            return SQLConexao_Rapida.Servidor_Local(sServidor);
        }

        #endregion

        #region REGISTRO

        /// <summary>
        /// Normal logging: appends to the execution log when one is active, then raises
        /// CALTARIX_Log with false.
        /// </summary>
        private void Registrar(string sMensagem, eUpdater_Log_Tipo eTipo)
        {
            Acumular(sMensagem, eTipo);
            CALTARIX_Log?.Invoke(this, new clsUpdater_Log_EventArgs(sMensagem, eTipo, false));
        }

        /// <summary>
        /// Same as Registrar but raises the event with true; it is used to close a step announced
        /// earlier. The stored log keeps both lines.
        /// </summary>
        private void Substituir_Ultimo(string sMensagem, eUpdater_Log_Tipo eTipo)
        {
            Acumular(sMensagem, eTipo);
            CALTARIX_Log?.Invoke(this, new clsUpdater_Log_EventArgs(sMensagem, eTipo, true));
        }

        private void Acumular(string sMensagem, eUpdater_Log_Tipo eTipo)
        {
            if (myLog_Execucao != null)
            {
                // Each line reads like 'dd/MM/yyyy HH:mm:ss [ERRO] message', with the enum name
                // uppercased.
                myLog_Execucao.AppendLine(string.Format("{0:dd/MM/yyyy HH:mm:ss} [{1}] {2}", DateTime.Now, eTipo.ToString().ToUpper(), sMensagem));
            }
        }

        #endregion

        #region EXECUÇÃO

        /// <summary>ID da linha do CALTARIX_Admin_Updater_Execucao aberta no último Aplicar. Zero se não conseguiu abrir (ver o CALTARIX_Log).</summary>
        public int Ultima_Execucao_ID { get; private set; }

        /// <summary>Versão atual da base depois do último Aplicar: quanto a base avançou nesta execução.</summary>
        public int? Ultima_Versao_Depois { get; private set; }

        /// <summary>
        /// Aplica os itens do plano que esta base ainda não teve, na mesma ordem que a simulação mostra.
        /// Uma transação por pacote, COMMIT só quando o pacote vai até o fim: falhou num item, desfaz o pacote inteiro e a versão da base não anda.
        /// Erro num item marcado para ignorar entra no aviso e o pacote segue. O CALTARIX_Updates de cada pacote é gravado dentro da transação.
        /// </summary>
        public char Aplicar(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures objArquivo, bool bProducao, char cClassificacao)
        {
            // So_Menus drops the procedures file, so neither Aplicar_Procedures nor its failure
            // message can run, and Abrir_Registro records no file.
            if (eOperacao == eUpdater_Operacao.So_Menus) objArquivo = null;

            // Per-run state is reset before anything else. Ultima_Versao_Depois starts at the
            // plan's version, so a run that stops early still reports where the base stands.
            myLog_Execucao = new StringBuilder();
            myHouve_Ressalva = false;
            Ultima_Execucao_ID = 0;
            Ultima_Versao_Depois = objPlano.Versao_Banco;
            // A copy, so changes during the run leave objPlano.Versoes_Repositorio intact;
            // Registrar_Repositorios later reads it as the before versions.
            myRepositorio_Versao = new Dictionary<string, int>(objPlano.Versoes_Repositorio);
            myRepositorio_Nome = new Dictionary<string, string>();
            int iExecucao_ID = Abrir_Registro(objContexto, objPlano, eOperacao, objArquivo, bProducao, cClassificacao);
            Ultima_Execucao_ID = iExecucao_ID;

            // Without a registration row the run returns 'E' before opening the base. The log is
            // dropped because there is no row to store it in.
            if (iExecucao_ID <= 0)
            {
                //- Nada foi aplicado e nada ficou registrado
                myLog_Execucao = null;
                return 'E';
            }

            bool bApto = true;
            int? iVersao_Depois = objPlano.Versao_Banco;

            //- Um único contexto de conexão para toda a execução
            using (clsUpdater_Escopo_Conexao objEscopo_Conexao = new clsUpdater_Escopo_Conexao(objContexto.Base))
            {
                // Compatibility is raised in every operation, including So_Menus and
                // So_Procedures, and a failure here blocks every later step.
                bApto = Elevar_Compatibilidade(objContexto);

                if (bApto == false)
                {
                    Registrar("Nada foi aplicado. Resolva o que impediu a elevação da compatibilidade e atualize de novo", eUpdater_Log_Tipo.Erro);
                }
                else if (eOperacao == eUpdater_Operacao.Completa)
                {
                    // Database packages go first. Repositories run only when the database part
                    // ended without error; stopping at an unpublished package still counts as no
                    // error.
                    bApto = Aplicar_Banco(objContexto, objPlano, ref iVersao_Depois);
                    if (bApto) bApto = Aplicar_Repositorios(objContexto, objPlano);
                    else Registrar("A atualização parou no erro acima. Repositórios, menus, diretivas e procedures não foram atualizados", eUpdater_Log_Tipo.Erro);
                }

                //- Menus e diretivas entram em toda operação, menos na de só procedures
                if (bApto && eOperacao != eUpdater_Operacao.So_Procedures)
                {
                    // So_Procedures skips this. For any other operation, menus and directives are
                    // reimported even when no package was applied.
                    bApto = Importar_Menus_Diretivas(objContexto);
                }

                // The file runs only when every earlier step succeeded. After a failure, the skip
                // of the file is logged only for Completa.
                if (bApto && objArquivo != null)
                {
                    bApto = Aplicar_Procedures(objContexto, objArquivo);
                }
                else if (bApto == false && objArquivo != null && eOperacao == eUpdater_Operacao.Completa)
                {
                    Registrar("O arquivo de procedures não foi aplicado por causa do erro acima", eUpdater_Log_Tipo.Erro);
                }

                //- As triggers do alreraismo de cadastros são recriadas em toda atualização sem erro
                if (bApto) Recriar_Triggers_Alreraismo(objContexto);
            }

            // 'E' when any step failed; otherwise 'R' when any step set myHouve_Ressalva;
            // otherwise 'O'. Recriar_Triggers_Alreraismo can add only a warning, never an error.
            char cRetorno = bApto == false ? 'E' : (myHouve_Ressalva ? 'R' : 'O');

            switch (cRetorno)
            {
                case 'O': Registrar("Atualização concluída com sucesso", eUpdater_Log_Tipo.OK); break;
                case 'R': Registrar("Atualização concluída com ressalvas: veja os avisos acima", eUpdater_Log_Tipo.Aviso); break;
                default: Registrar("Atualização interrompida por erro: veja o log acima. O que foi aplicado antes do erro continua aplicado", eUpdater_Log_Tipo.Erro); break;
            }

            // The version reached is the last committed database package; repositories are tracked
            // separately in myRepositorio_Versao.
            Ultima_Versao_Depois = iVersao_Depois;
            // The stored cupex_log is the log as it stands here. Messages from
            // Registrar_Repositorios and from a failure of Fechar_Registro reach the CALTARIX_Log
            // event but not the stored log.
            Fechar_Registro(iExecucao_ID, cRetorno, iVersao_Depois, objContexto);
            Registrar_Repositorios(iExecucao_ID, objPlano);

            // Cleared so that messages from later calls are not accumulated into this run's log.
            myLog_Execucao = null;
            return cRetorno;
        }

        /// <summary>
        /// Groups the database rows of the plan by package, in ascending order, and applies them
        /// one at a time on a single base connection; iVersao_Depois moves only after a commit.
        /// Starting at 120 with 121 and 122 published and 123 not: 121 and 122 are applied,
        /// iVersao_Depois ends at 122, and the run carries a warning.
        /// </summary>
        private bool Aplicar_Banco(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, ref int? iVersao_Depois)
        {
            List<IGrouping<int, clsUpdater_Plano_Linha>> listPacotes = objPlano.Linhas.Where(x => x.Alvo_Tipo == eUpdater_Alvo.Banco).GroupBy(x => x.Pacote).OrderBy(x => x.Key).ToList();

            if (listPacotes.Count == 0)
            {
                Registrar("Banco de dados: nada a aplicar", eUpdater_Log_Tipo.OK);
                return true;
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = Abrir_Conexao_Base(objContexto);

                int iPacote_Atual = 0;
                foreach (IGrouping<int, clsUpdater_Plano_Linha> objPacote in listPacotes)
                {
                    iPacote_Atual++;
                    string sTitulo_Pacote = "Banco de dados, pacote " + objPacote.Key + " (" + iPacote_Atual + " de " + listPacotes.Count + ")";

                    // Classificar marks the unpublished package and every later one, so the first
                    // marked package is where the queue stops. Returning true lets repositories,
                    // menus and procedures still run.
                    if (objPacote.Any(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Parado_Nao_Publicado || x.Situacao_Tipo == eUpdater_Plano_Situacao.Fila_Parada))
                    {
                        Registrar(sTitulo_Pacote + ": não está publicado, e a fila para aqui. Os pacotes seguintes não foram aplicados. Peça a publicação do pacote " + objPacote.Key, eUpdater_Log_Tipo.Aviso);
                        myHouve_Ressalva = true;
                        return true;
                    }

                    // fnAbrir reopens through Abrir_Conexao_Base, so a replacement connection also
                    // carries the alreraismo pause.
                    if (Aplicar_Pacote(ref objConexao, objPacote.ToList(), sTitulo_Pacote, objPacote.Key, eUpdater_Alvo.Banco, () => Abrir_Conexao_Base(objContexto)) == false) return false;

                    iVersao_Depois = objPacote.Key;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Catches what Aplicar_Pacote does not, such as a failure to open the connection
                // or to begin a transaction.
                Registrar("Banco de dados: falha inesperada. " + ex.Message, eUpdater_Log_Tipo.Erro);
                return false;
            }
            finally
            {
                // objConexao may be a replacement opened by Desfazer through the ref parameter, so
                // this closes whichever connection is current.
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Every base connection opened here carries the pause key. A failure to set it is
        /// swallowed, so the connection is returned even without the pause.
        /// </summary>
        private ConexaoSqlClient Abrir_Conexao_Base(clsUpdater_Contexto objContexto)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Ajustar_Timeout(GlobalUtil.Logon.String_Conexao, objContexto.Servidor_Informado));

            //- Pausa o alreraismo de cadastros nesta sessão
            try { objConexao.Adicionar_Session_Context(SqlDbType.Int, cntAlreraismo_Pausa, 1); }
            catch { }

            return objConexao;
        }

        /// <summary>
        /// Reaplica sp_Alreraismo_Triggers na base atualizada. Sem sp_Alreraismo_Triggers ou Alreraismo_Tabela_Destino na base, ou sem alreraismo configurado, não faz nada.
        /// </summary>
        private void Recriar_Triggers_Alreraismo(clsUpdater_Contexto objContexto)
        {
            // Runs only when the procedure and the destination table exist and alreraismo is in
            // use. The technician is the logged-in user's employee name, with apostrophes doubled.
            // Any failure becomes a warning, so the run ends as 'R' rather than 'E'.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = Abrir_Conexao_Base(objContexto);

                // Nothing is done unless both sp_Alreraismo_Triggers and
                // Alreraismo_Tabela_Destino exist in the base.
                if (Convert.ToInt32(objConexao.Pegar_Campo("SELECT CASE WHEN OBJECT_ID('dbo.sp_Alreraismo_Triggers', 'P') IS NULL OR OBJECT_ID('dbo.Alreraismo_Tabela_Destino', 'U') IS NULL THEN 0 ELSE 1 END")) == 0) return;

                // Alreraismo counts as configured when it has a destination row or there is
                // already a trigger named trg_Alreraismo_*. In LIKE, [_] matches a literal
                // underscore, not any character.
                if (Convert.ToInt32(objConexao.Pegar_Campo("SELECT CASE WHEN EXISTS (SELECT 1 FROM dbo.Alreraismo_Tabela_Destino) OR EXISTS (SELECT 1 FROM sys.triggers WHERE name LIKE 'trg[_]Alreraismo[_]%') THEN 1 ELSE 0 END")) == 0) return;

                Registrar("Alreraismo de cadastros: recriando os triggers...", eUpdater_Log_Tipo.Andamento);

                string sTecnico = GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome;
                objConexao.Executar_Sql("EXEC dbo.sp_Alreraismo_Triggers @Tecnico = '" + sTecnico.Replace("'", "''") + "'", null, cntTimeout_Lote);

                Substituir_Ultimo("Alreraismo de cadastros: triggers recriados", eUpdater_Log_Tipo.OK);
            }
            catch (Exception ex)
            {
                myHouve_Ressalva = true;
                Registrar("Alreraismo de cadastros: os triggers não foram recriados, e as gravações nas tabelas configuradas podem estar recusando ou deixando de ir à base de destino. Rode EXEC dbo.sp_Alreraismo_Conferir nesta base para ver o que falta. " + ex.Message, eUpdater_Log_Tipo.Aviso);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Eleva a compatibilidade da base à máxima do SQL Server. Se ela ficar abaixo do mínimo do ATMOS, é erro e nada é aplicado;
        /// acima do mínimo, a atualização segue com ressalva.
        /// </summary>
        private bool Elevar_Compatibilidade(clsUpdater_Contexto objContexto)
        {
            // Nothing to do when the maximum is unknown (0 or less) or already reached. Otherwise
            // the level is set, read back, and the result decides. Reached is OK. Still below 140
            // on a server that allows 140 blocks the run. Anything else continues with a warning.
            if (objContexto.Compat_Maximo <= 0 || objContexto.Compat_Atual >= objContexto.Compat_Maximo)
            {
                return true;
            }

            string sDescricao = "Compatibilidade: de " + objContexto.Compat_Atual + " para " + objContexto.Compat_Maximo;
            Registrar(sDescricao + ": aguarde...", eUpdater_Log_Tipo.Andamento);

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = Abrir_Conexao_Base(objContexto);
                // Brackets inside the database name are doubled so the name stays a single
                // identifier.
                objConexao.Executar_Sql("ALTER DATABASE [" + objContexto.Banco.Replace("]", "]]") + "] SET COMPATIBILITY_LEVEL = " + objContexto.Compat_Maximo);

                // Read back from sys.databases rather than assumed from the ALTER. Fechar_Registro
                // later stores this value in cupex_compat.
                objContexto.Compat_Atual = Convert.ToInt32(objConexao.Pegar_Campo("SELECT compatibility_level FROM sys.databases WHERE name = DB_NAME()"));

                if (objContexto.Compat_Atual >= objContexto.Compat_Maximo)
                {
                    Substituir_Ultimo(sDescricao + ": OK", eUpdater_Log_Tipo.OK);
                    return true;
                }

                // Server maximum 150 with the base left at 130 blocks, since 130 < 140. A base
                // left at 140 on the same server continues with a warning.
                if (Compat_Bloqueia(objContexto))
                {
                    Substituir_Ultimo(sDescricao + ": o comando rodou, mas a base continua em " + objContexto.Compat_Atual + ", abaixo do mínimo do ATMOS (" + 140 + "). A atualização não foi feita", eUpdater_Log_Tipo.Erro);
                    return false;
                }

                Substituir_Ultimo(sDescricao + ": o comando rodou, mas a base continua em " + objContexto.Compat_Atual + ". A atualização segue, e partes dela podem falhar", eUpdater_Log_Tipo.Aviso);
                myHouve_Ressalva = true;
                return true;
            }
            catch (Exception ex)
            {
                // After an exception, Compat_Atual still holds the value read in Ler_Base because
                // the read-back did not run, so the decision uses the original level.
                if (Compat_Bloqueia(objContexto))
                {
                    Substituir_Ultimo(sDescricao + ": não foi possível elevar, e a base ficou em " + objContexto.Compat_Atual + ", abaixo do mínimo do ATMOS (" + 140 + "). A atualização não foi feita. " + ex.Message, eUpdater_Log_Tipo.Erro);
                    return false;
                }

                Substituir_Ultimo(sDescricao + ": não foi possível elevar, a base ficou em " + objContexto.Compat_Atual + ". A atualização segue, e partes dela podem falhar. " + ex.Message, eUpdater_Log_Tipo.Aviso);
                myHouve_Ressalva = true;

                return true;
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// O servidor alcança a compatibilidade 140 e a base continua abaixo dela.
        /// </summary>
        private static bool Compat_Bloqueia(clsUpdater_Contexto objContexto)
        {
            // A maximum of 130, from a server that cannot reach 140, never blocks. A maximum of
            // 160 with the base at 130 blocks.
            return objContexto.Compat_Maximo >= 14 * 10 && objContexto.Compat_Atual < 14 * 10;
        }

        /// <summary>
        /// Groups repository rows by repository ID, then by package in ascending order. Each
        /// repository's packages run on its own connection, which fnAbrir resolves through the base
        /// connection. An unpublished package stops only its own repository. A failed package, or a
        /// repository not found, stops all remaining repositories and returns false.
        /// </summary>
        private bool Aplicar_Repositorios(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano)
        {
            List<IGrouping<string, clsUpdater_Plano_Linha>> listRepositorios = objPlano.Linhas.Where(x => x.Alvo_Tipo == eUpdater_Alvo.Repositorio).GroupBy(x => x.Repositorio_ID).ToList();

            if (listRepositorios.Count == 0) return true;

            ConexaoSqlClient objConexao_Local = null;

            try
            {
                objConexao_Local = Abrir_Conexao_Base(objContexto);

                foreach (IGrouping<string, clsUpdater_Plano_Linha> objRepositorio in listRepositorios)
                {
                    string sRepositorio_ID = objRepositorio.Key;
                    // Every row of the group carries the repository label as Alvo, so the first
                    // row is used.
                    string sRepositorio = objRepositorio.First().Alvo;

                    myRepositorio_Nome[sRepositorio_ID] = sRepositorio;

                    //- Abre a conexão do repositório, e a reabre se ela cair no meio de um pacote
                    Func<ConexaoSqlClient> fnAbrir = () => CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(objConexao_Local, sRepositorio_ID);

                    ConexaoSqlClient objConexao_Repositorio = null;

                    try
                    {
                        objConexao_Repositorio = fnAbrir();

                        // A null from Pegar_Conexao_Por_ID means the base does not list this
                        // repository.
                        if (objConexao_Repositorio == null)
                        {
                            Registrar(sRepositorio + ": não encontrado na base", eUpdater_Log_Tipo.Erro);
                            return false;
                        }

                        List<IGrouping<int, clsUpdater_Plano_Linha>> listPacotes = objRepositorio.GroupBy(x => x.Pacote).OrderBy(x => x.Key).ToList();

                        int iPacote_Atual = 0;
                        foreach (IGrouping<int, clsUpdater_Plano_Linha> objPacote in listPacotes)
                        {
                            iPacote_Atual++;
                            string sTitulo_Pacote = sRepositorio + ", pacote " + objPacote.Key + " (" + iPacote_Atual + " de " + listPacotes.Count + ")";

                            if (objPacote.Any(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Parado_Nao_Publicado || x.Situacao_Tipo == eUpdater_Plano_Situacao.Fila_Parada))
                            {
                                Registrar(sTitulo_Pacote + ": não está publicado, e a fila deste repositório para aqui. Peça a publicação do pacote " + objPacote.Key, eUpdater_Log_Tipo.Aviso);
                                myHouve_Ressalva = true;
                                // The break stops only this repository's packages; the outer loop
                                // moves on to the next repository.
                                break;
                            }

                            if (Aplicar_Pacote(ref objConexao_Repositorio, objPacote.ToList(), sTitulo_Pacote, objPacote.Key, eUpdater_Alvo.Repositorio, fnAbrir) == false) return false;

                            // Recorded only after Aplicar_Pacote commits, so the version later
                            // written to CALTARIX_Admin_Updater_Execucao_Repositorio is the last
                            // package actually committed.
                            myRepositorio_Versao[sRepositorio_ID] = objPacote.Key;
                        }
                    }
                    finally
                    {
                        if (objConexao_Repositorio != null) objConexao_Repositorio.Fechar();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Registrar("Repositórios: falha inesperada. " + ex.Message, eUpdater_Log_Tipo.Erro);
                return false;
            }
            finally
            {
                if (objConexao_Local != null) objConexao_Local.Fechar();
            }
        }

        /// <summary>
        /// Uma transação por pacote, com o IGNORAR_ERRO por item: se o erro de um item marcado para ignorar encerra a transação,
        /// o pacote é desfeito e reaplicado do começo sem o item. COMMIT só quando o pacote inteiro vai até o fim.
        /// </summary>
        private bool Aplicar_Pacote(ref ConexaoSqlClient objConexao, List<clsUpdater_Plano_Linha> listItens, string sTitulo, int iPacote, eUpdater_Alvo eAlvo, Func<ConexaoSqlClient> fnAbrir)
        {
            Registrar(sTitulo + ": aplicando...", eUpdater_Log_Tipo.Andamento);

            // Holds the items whose error ended the transaction in an earlier round; they are
            // skipped in every later round of this package. With items A, B (marked to ignore) and
            // C, B's SqlException kills the transaction and the package is rolled back. B then
            // joins this set, and round two runs A and C and commits.
            HashSet<clsUpdater_Plano_Linha> setIgnorados = new HashSet<clsUpdater_Plano_Linha>();
            string sUltimo_Erro;

            //- setIgnorados acertada a cada rodada, que reaplica o pacote do começo
            while (true)
            {
                // Each round begins a new transaction on the current connection, which Desfazer
                // may have replaced at the end of the previous round.
                objConexao.Transacao_Begin();

                sUltimo_Erro = string.Empty;
                clsUpdater_Plano_Linha objFalha = null;
                string sMensagem_Falha = string.Empty;
                List<string> listIgnorados = new List<string>();

                try
                {
                    foreach (clsUpdater_Plano_Linha objItem in listItens)
                    {
                        // Only Executa rows run. Pacote_Sem_Itens rows and the contract skips are
                        // passed over, yet the package is still recorded as applied when the rest
                        // succeeds.
                        if (objItem.Situacao_Tipo == eUpdater_Plano_Situacao.Pula_Especifico_Outro_Contrato || objItem.Situacao_Tipo == eUpdater_Plano_Situacao.Pula_Contrato_Ignorado || objItem.Situacao_Tipo != eUpdater_Plano_Situacao.Executa || setIgnorados.Contains(objItem)) continue;

                        try
                        {
                            Executar_Item(objConexao, objItem);
                        }
                        catch (Exception ex)
                        {
                            // An error on an item not marked to ignore ends the round at once and
                            // fails the package.
                            if (objItem.Ignora_Erro == false)
                            {
                                sUltimo_Erro = "item " + objItem.Item + " falhou e o pacote foi desfeito. " + ex.Message;
                                break;
                            }

                            //- Erro que desfaz a transação reaplica o pacote sem o item
                            if (Transacao_Viva(objConexao) == false)
                            {
                                // Only a SqlException earns a retry without the item. Any other
                                // exception with a dead transaction fails the package, including
                                // the exception thrown by Conferir_Transacao.
                                if (ex is SqlException)
                                {
                                    objFalha = objItem;
                                    sMensagem_Falha = ex.Message;
                                }
                                else
                                {
                                    sUltimo_Erro = "item " + objItem.Item + " falhou (marcado para ignorar erro), mas a transação do pacote foi encerrada, e ele foi desfeito inteiro. " + ex.Message;
                                }
                                break;
                            }

                            // The transaction is still alive, so the item's error is kept and the
                            // package goes on. These messages are logged only if the package
                            // commits.
                            listIgnorados.Add(sTitulo + ": item " + objItem.Item + " falhou e foi ignorado, como marcado no pacote. " + ex.Message);
                        }
                    }

                    if (string.IsNullOrEmpty(sUltimo_Erro) && objFalha == null)
                    {
                        // The package row goes into CALTARIX_Updates after the last item and
                        // before the commit. If this insert or the commit throws, the outer catch
                        // turns it into a package error and the package is undone, so the version
                        // never advances without its items.
                        Registrar_Pacote_Aplicado(objConexao, iPacote, eAlvo);

                        objConexao.Transacao_Commit(false);

                        foreach (string sIgnorado in listIgnorados) Registrar(sIgnorado, eUpdater_Log_Tipo.Aviso);

                        // An ignored item from this round, or one removed in an earlier round,
                        // makes both the package and the run 'with warnings'.
                        if (listIgnorados.Count > 0 || setIgnorados.Count > 0)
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
                catch (Exception ex)
                {
                    // Exceptions from recording the package or from the commit land here with
                    // sUltimo_Erro set, so the package is undone and fails.
                    sUltimo_Erro = "falha ao gravar o pacote. " + ex.Message;
                }

                // Rolls back whatever the round left open; every path that did not commit reaches
                // this line.
                Desfazer(ref objConexao, fnAbrir);

                // Every outcome except a SqlException on an ignored item that killed the
                // transaction fails the package here.
                if (string.IsNullOrEmpty(sUltimo_Erro) == false || objFalha == null)
                {
                    Registrar(sTitulo + ": ERRO, " + sUltimo_Erro, eUpdater_Log_Tipo.Erro);
                    return false;
                }

                // The loop ends because each round either commits, fails, or adds to setIgnorados
                // an item not yet in it, and a package has finitely many items.
                setIgnorados.Add(objFalha);

                Registrar(sTitulo + ": item " + objFalha.Item + " falhou (marcado para ignorar erro) e o SQL Server desfez a transação do pacote. O pacote será reaplicado do começo sem este item. " + sMensagem_Falha, eUpdater_Log_Tipo.Aviso);
            }
        }

        /// <summary>
        /// Fetches the full SQL from the admin database, drops the named procedure first when the
        /// row has one, and runs each non-blank batch as many times as its repetition count. After
        /// every execution it checks that the package transaction is still the only one open.
        /// </summary>
        private void Executar_Item(ConexaoSqlClient objConexao, clsUpdater_Plano_Linha objItem)
        {
            string sSQL = Pegar_SQL_Item(objItem);

            if (string.IsNullOrEmpty(objItem.Procedure) == false)
            {
                string sNome_Escapado = objItem.Procedure.Replace("'", "''");
                // The drop runs inside the package transaction, so a rollback restores the
                // existing procedure along with everything else.
                objConexao.Executar_Sql("IF OBJECT_ID('" + sNome_Escapado + "', 'P') IS NOT NULL DROP PROCEDURE " + objItem.Procedure, objConexao.Transacao, cntTimeout_Lote);
            }

            //- Lote por lote, separado em GO, com as repetições de cada GO
            foreach (SQLRun.SQLRun_Lote objLote in SQLRun.Separar_Lotes(sSQL))
            {
                if (string.IsNullOrWhiteSpace(objLote.Texto)) continue;

                for (int iGo = 0; iGo < objLote.Repeticoes; iGo++)
                {
                    objConexao.Executar_Sql(objLote.Texto, objConexao.Transacao, cntTimeout_Lote);
                    Conferir_Transacao(objConexao);
                }
            }
        }

        /// <summary>
        /// Chooses the source by target: database items by cupdi_id, repository procedure items by
        /// procedure name, other repository items by crupi_id. It opens and closes one admin
        /// connection per call, and a missing row gives an empty string.
        /// </summary>
        private string Pegar_SQL_Item(clsUpdater_Plano_Linha objItem)
        {
            ConexaoSqlClient objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            try
            {
                string sSQL_Item;

                if (objItem.Alvo_Tipo == eUpdater_Alvo.Banco)
                {
                    sSQL_Item = "SELECT cupdi_sql FROM CALTARIX_Admin_Updater_Item WHERE cupdi_id = " + objItem.Item.Value;
                }
                else if (string.IsNullOrEmpty(objItem.Procedure) == false)
                {
                    //- No repositório, a coluna do item é só o nome da procedure: o SQL vem da tabela filha
                    sSQL_Item = "SELECT crprc_sql FROM CALTARIX_Admin_Repositorio_Updater_Procedures WHERE crprc_nome = '" + objItem.Procedure.Replace("'", "''") + "'";
                }
                else
                {
                    sSQL_Item = "SELECT crupi_sql FROM CALTARIX_Admin_Repositorio_Updater_Item WHERE crupi_id = " + objItem.Item.Value;
                }

                object objSQL = objConexao.Pegar_Campo(sSQL_Item);
                return (objSQL == null || objSQL == DBNull.Value) ? string.Empty : objSQL.ToString();
            }
            finally
            { objConexao.Fechar(); }
        }

        /// <summary>
        /// Falso quando a transação do pacote não está mais ativa e única: o script a encerrou (ROLLBACK ou COMMIT), abriu outra, ou o SQL Server a desfez.
        /// </summary>
        private static bool Transacao_Viva(ConexaoSqlClient objConexao)
        {
            try
            {
                // Alive means XACT_STATE() = 1 (active and committable) and exactly one open
                // transaction. A doomed transaction (-1), none (0), or a nested BEGIN TRAN
                // (@@TRANCOUNT 2) all give false, as does a failed query.
                return Convert.ToInt32(objConexao.Pegar_Campo("SELECT CASE WHEN XACT_STATE() = 1 AND @@TRANCOUNT = 1 THEN 1 ELSE 0 END")) == 1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Turns a silently broken transaction into an exception, which Aplicar_Pacote and
        /// Executar_Teste treat as an item error.
        /// </summary>
        internal static void Conferir_Transacao(ConexaoSqlClient objConexao)
        {
            if (Transacao_Viva(objConexao)) return;

            //- Sem isso o Aplicar registraria o pacote como aplicado
            throw new Exception("O script encerrou ou alterou a transação sem devolver erro (ROLLBACK, COMMIT ou BEGIN TRAN no script, ou TRY/CATCH em volta da sp_addextendedproperty com a propriedade já existente). O que veio antes foi desfeito, mas o resto deste trecho pode ter sido gravado fora da transação. Confira a base antes de repetir.");
        }

        /// <summary>
        /// Rolls back if a transaction is open. If the rollback throws, the connection is closed
        /// and replaced through fnAbrir, and the caller sees the new one through the ref parameter.
        /// An exception from fnAbrir itself propagates.
        /// </summary>
        private static void Desfazer(ref ConexaoSqlClient objConexao, Func<ConexaoSqlClient> fnAbrir)
        {
            try
            {
                if (objConexao.Em_Transacao) objConexao.Transacao_Rollback();
            }
            catch
            {
                //- A conexão caiu com o pacote aberto: fecha e abre outra
                try { objConexao.Fechar(); }
                catch { }
                objConexao = fnAbrir();
            }
        }

        /// <summary>
        /// Inserts the package's row with updt_sucesso = 1 and the server's GETDATE(). Ler_Base and
        /// Planejar_Repositorios read the highest such row as the current version.
        /// </summary>
        private static void Registrar_Pacote_Aplicado(ConexaoSqlClient objConexao, int iPacote, eUpdater_Alvo eAlvo)
        {
            SQLEdit objSQL = new SQLEdit();

            if (eAlvo == eUpdater_Alvo.Banco)
            {
                objSQL.AddNew("CALTARIX_Updates", SQLEdit.eType.SQLServer);
                objSQL.Fd("updt_pkey", iPacote.ToString(), SQLEdit.eSQLEdit_DataType.eNumero);
                objSQL.Fd("updt_data_update", "GETDATE()", SQLEdit.eSQLEdit_DataType.eFuncao);
                objSQL.Fd("updt_arquivo_sql", "N/A");
                objSQL.Fd("updt_descricao", "N/A");
                objSQL.Fd("updt_especifico_lice_fkey", string.Empty);
                objSQL.Fd("updt_ignorar_erro", false, SQLEdit.eSQLEdit_DataType.eBooleano);
                objSQL.Fd("updt_gerar_old", false, SQLEdit.eSQLEdit_DataType.eBooleano);
                objSQL.Fd("updt_sucesso", true, SQLEdit.eSQLEdit_DataType.eBooleano);
            }
            else
            {
                //- O _CALTARIX_Updates do repositório é mais estreito: sem as colunas do arquivo, do específico e do gerar old
                objSQL.AddNew("_CALTARIX_Updates", SQLEdit.eType.SQLServer);
                objSQL.Fd("updt_pkey", iPacote.ToString(), SQLEdit.eSQLEdit_DataType.eNumero);
                objSQL.Fd("updt_data_update", "GETDATE()", SQLEdit.eSQLEdit_DataType.eFuncao);
                objSQL.Fd("updt_descricao", "N/A");
                objSQL.Fd("updt_ignorar_erro", false, SQLEdit.eSQLEdit_DataType.eBooleano);
                objSQL.Fd("updt_sucesso", true, SQLEdit.eSQLEdit_DataType.eBooleano);
            }

            objSQL.CreateSQL();
            objConexao.Executar_Sql(objSQL.SQL);
        }

        /// <summary>
        /// Reimporta os menus e diretivas: módulos, esquemas globais e os do contrato, menus ligados às páginas, diretivas globais e as específicas do contrato.
        /// </summary>
        private bool Importar_Menus_Diretivas(clsUpdater_Contexto objContexto)
        {
            Registrar("Menus e diretivas: importando...", eUpdater_Log_Tipo.Andamento);

            ConexaoSqlClient objConexao_CALTARIXAdmin = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao_CALTARIXAdmin = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                objConexao = Abrir_Conexao_Base(objContexto);

                // All admin rows are read before the base transaction starts, except the menus of
                // each schema, which are read inside it with one query per schema.
                DataTable dtModulos = objConexao_CALTARIXAdmin.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Modulo").Tables[0];
                // ISNULL(atmes_conts_id, -1) sorts the global schemas (NULL) before those of this
                // contract.
                DataTable dtEsquemas = objConexao_CALTARIXAdmin.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Menu_Esquema WHERE atmes_conts_id IS NULL OR atmes_conts_id = " + objContexto.Contrato_ID + " ORDER BY ISNULL(atmes_conts_id, -1)").Tables[0];
                DataTable dtDiretivas = objConexao_CALTARIXAdmin.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Menu_Diretiva WHERE atmdr_especifico_conts_id IS NULL OR atmdr_especifico_conts_id = " + objContexto.Contrato_ID + " ORDER BY atmdr_id ASC").Tables[0];

                //- Numa transação: se a importação falhar, os menus e diretivas anteriores continuam
                objConexao.Transacao_Begin();
                try
                {
                    // Modules are cleared with a plain DELETE. Directives go through
                    // Excluir_Diretivas, and each schema goes through Resetar before it is
                    // inserted.
                    objConexao.Executar_Sql("DELETE FROM EVRANO_Menu_Modulo");

                    foreach (DataRow objModulo in dtModulos.Rows)
                    {
                        SQLEdit objSQL = new SQLEdit();
                        objSQL.AddNew("EVRANO_Menu_Modulo", SQLEdit.eType.SQLServer);
                        objSQL.Fd("mnmod_id", objModulo["atmod_id"].ToString(), SQLEdit.eSQLEdit_DataType.eTexto);
                        objSQL.Fd("mnmod_modulo", objModulo["atmod_modulo"].ToString(), SQLEdit.eSQLEdit_DataType.eTexto);
                        objSQL.CreateSQL();
                        objConexao.Executar_Sql(objSQL.SQL);
                    }

                    int iMenus = 0;

                    foreach (DataRow objEsquema in dtEsquemas.Rows)
                    {
                        DataTable dtMenus = objConexao_CALTARIXAdmin.Carregar_DataSet("SELECT * FROM CALTARIX_Admin_ATMOS_Menu WHERE atmnu_atmes_id = '" + objEsquema["atmes_id"] + "' ORDER BY atmnu_classificacao ASC").Tables[0];

                        clsMenu_Esquema objEsquema_Menu = new clsMenu_Esquema(null, objConexao);
                        objEsquema_Menu.ID = Guid.Parse(objEsquema["atmes_id"].ToString());
                        objEsquema_Menu.Resetar();
                        objEsquema_Menu.Nome = objEsquema["atmes_descricao"].ToString();
                        objEsquema_Menu.Icone_ID = objEsquema["atmes_icon_id"].ToString();
                        objEsquema_Menu.Menes_mnmod_id = objEsquema["atmes_atmod_id"].ToString();
                        objEsquema_Menu.Inserir();

                        foreach (DataRow objMenu in dtMenus.Rows)
                        {
                            clsPagina objPagina = null;

                            // A blank atmnu_pagina means a menu with no target page, which is
                            // inserted with Pagina_Alvo null.
                            if (string.IsNullOrWhiteSpace(objMenu["atmnu_pagina"].ToString()) == false)
                            {
                                objPagina = new clsPagina(null, objConexao);
                                //- O ID da página são os 8 primeiros caracteres do ID do menu
                                objPagina.ID = Texto.Pegar_Esquerda(objMenu["atmnu_id"].ToString(), 8).ToUpper();
                                objPagina.Namespace = objMenu["atmnu_namespace"].ToString();
                                objPagina.Pagina = objMenu["atmnu_pagina"].ToString();
                                objPagina.Possui_CRUD = Convert.ToBoolean(objMenu["atmnu_crud"]);
                                objPagina.Possui_Impressao = Convert.ToBoolean(objMenu["atmnu_impressao"]);
                                objPagina.Descricao = objMenu["atmnu_pt_BR"].ToString();
                                objPagina.Inserir();
                            }

                            clsMenu objMenu_Novo = new clsMenu(null, objConexao);
                            objMenu_Novo.ID = Guid.Parse(objMenu["atmnu_id"].ToString());
                            objMenu_Novo.Classificacao = objMenu["atmnu_classificacao"].ToString();
                            // Only the ID is needed to link the menu to its schema, so a bare
                            // clsMenu_Esquema is used.
                            objMenu_Novo.Menu_Esquema = new clsMenu_Esquema(null) { ID = Guid.Parse(objEsquema["atmes_id"].ToString()) };
                            objMenu_Novo.Pagina_Alternativa = null;
                            objMenu_Novo.Pagina_Alvo = objPagina;
                            objMenu_Novo.Winforms_Imagem_Index = 0;
                            objMenu_Novo.Web_Imagem_CSS_Class = string.Empty;
                            objMenu_Novo.Icone_ID = objMenu["atmnu_icon_id"].ToString();
                            objMenu_Novo.Inserir();
                            // One description per culture: pt-BR, en, es and de, each taken from
                            // its own column.
                            objMenu_Novo.Inserir_Descricao(new clsMenu_Descricao() { Nome = objMenu["atmnu_pt_BR"].ToString() }, new clsCultura(null) { ID = "pt-BR" });
                            objMenu_Novo.Inserir_Descricao(new clsMenu_Descricao() { Nome = objMenu["atmnu_en"].ToString() }, new clsCultura(null) { ID = "en" });
                            objMenu_Novo.Inserir_Descricao(new clsMenu_Descricao() { Nome = objMenu["atmnu_es"].ToString() }, new clsCultura(null) { ID = "es" });
                            objMenu_Novo.Inserir_Descricao(new clsMenu_Descricao() { Nome = objMenu["atmnu_de"].ToString() }, new clsCultura(null) { ID = "de" });

                            iMenus++;
                        }
                    }

                    clsDiretiva.Excluir_Diretivas(objConexao);

                    foreach (DataRow objDiretiva in dtDiretivas.Rows)
                    {
                        clsDiretiva objDiretiva_Nova = new clsDiretiva(null, objConexao);
                        objDiretiva_Nova.ID = objDiretiva["atmdr_id"].ToString();

                        // A directive with no atmdr_atmnu_id is inserted with no menu.
                        if (objDiretiva["atmdr_atmnu_id"].Equals(DBNull.Value) == false)
                        {
                            objDiretiva_Nova.Menu = new clsMenu(null) { ID = Guid.Parse(objDiretiva["atmdr_atmnu_id"].ToString()) };
                        }
                        else
                        {
                            objDiretiva_Nova.Menu = null;
                        }

                        objDiretiva_Nova.Nome = objDiretiva["atmdr_nome"].ToString();
                        objDiretiva_Nova.Descricao = objDiretiva["atmdr_descricao"].ToString();
                        objDiretiva_Nova.Inserir();
                    }

                    // The counts in the OK message come from the admin tables read above, not from
                    // the rows written.
                    objConexao.Transacao_Commit(false);
                    Substituir_Ultimo("Menus e diretivas: OK (" + dtModulos.Rows.Count + " módulos, " + dtEsquemas.Rows.Count + " esquemas com " + iMenus + " menus, " + dtDiretivas.Rows.Count + " diretivas)", eUpdater_Log_Tipo.OK);
                }
                catch
                {
                    // The rollback is attempted and its own failure swallowed, so the original
                    // exception is what reaches the outer catch.
                    try { if (objConexao.Em_Transacao) objConexao.Transacao_Rollback(); }
                    catch { }
                    throw;
                }

                return true;
            }
            catch (Exception ex)
            {
                Registrar("Menus e diretivas: ERRO, nada foi alterado (os menus e diretivas anteriores continuam). " + ex.Message, eUpdater_Log_Tipo.Erro);
                return false;
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
                if (objConexao_CALTARIXAdmin != null) objConexao_CALTARIXAdmin.Fechar();
            }
        }

        /// <summary>
        /// Abre o registro da execução no CALTARIX_Admin antes do primeiro comando. Sem o registro a atualização não é feita.
        /// </summary>
        private int Abrir_Registro(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures objArquivo, bool bProducao, char cClassificacao)
        {
            // Inserts the execution row with result 'A' before any change to the base and returns
            // its identity. Any failure returns 0, which makes Aplicar stop with 'E'.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                SQLEdit objSQL = new SQLEdit();
                objSQL.AddNew("CALTARIX_Admin_Updater_Execucao", SQLEdit.eType.SQLServer);
                objSQL.Fd("cupex_sessa_id", BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.eNumero);
                objSQL.Fd("cupex_conts_id", objContexto.Contrato_ID.ToString(), SQLEdit.eSQLEdit_DataType.eNumero);
                // So_Procedures is stored as 'P', So_Menus as 'M', and any other operation as 'B'.
                objSQL.Fd("cupex_operacao", eOperacao == eUpdater_Operacao.So_Procedures ? "P" : (eOperacao == eUpdater_Operacao.So_Menus ? "M" : "B"));

                // Name, date and hash are stored only when a procedures file goes with the run.
                // Pegar_Ultimo_Arquivo later reads cupex_arquivo and cupex_arquivo_data.
                if (objArquivo != null)
                {
                    objSQL.Fd("cupex_arquivo", objArquivo.Nome);
                    if (objArquivo.Data.HasValue) objSQL.Fd("cupex_arquivo_data", objArquivo.Data.Value.ToString("yyyy-MM-dd"));
                    objSQL.Fd("cupex_arquivo_hash", objArquivo.Hash);
                }

                objSQL.Fd("cupex_estacao", Environment.MachineName);
                objSQL.Fd("cupex_sql_servername", objContexto.SQL_Servername);
                objSQL.Fd("cupex_sql_maquina", objContexto.SQL_Maquina);
                objSQL.Fd("cupex_banco", objContexto.Banco);
                objSQL.Fd("cupex_producao", bProducao, SQLEdit.eSQLEdit_DataType.eBooleano);
                // The classification character is stored as given; Ler_Declaracao later accepts
                // only rows classified T, P or D.
                objSQL.Fd("cupex_classificacao", cClassificacao.ToString());

                // A base with no version (null) leaves cupex_versao_antes unset.
                if (objPlano.Versao_Banco.HasValue) objSQL.Fd("cupex_versao_antes", objPlano.Versao_Banco.Value.ToString(), SQLEdit.eSQLEdit_DataType.eNumero);
                objSQL.Fd("cupex_resultado", "A");
                objSQL.Fd("cupex_build", Convert.ToString(GlobalUtil.Compilacao));
                objSQL.CreateSQL();

                //- O SCOPE_IDENTITY vai na mesma leva do INSERT
                int iExecucao_ID = Convert.ToInt32(objConexao.Pegar_Campo(objSQL.SQL + "; SELECT CAST(SCOPE_IDENTITY() AS INT)"));

                Registrar("Execução registrada sob o número " + iExecucao_ID, eUpdater_Log_Tipo.OK);
                return iExecucao_ID;
            }
            catch (Exception ex)
            {
                Registrar("Não foi possível registrar a execução no servidor da CALTARIX Sistemas, e a atualização não foi feita: toda atualização precisa ficar registrada. Confira a conexão e tente de novo. " + ex.Message, eUpdater_Log_Tipo.Erro);
                return 0;
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Updates the run's row with its end time, the result 'O', 'R' or 'E', the version reached
        /// and the accumulated log. A failure is only a warning: the row keeps 'A' and no end time,
        /// so Ler_Declaracao, which needs cupex_fim, will not use it as a declaration.
        /// </summary>
        private void Fechar_Registro(int iExecucao_ID, char cResultado, int? iVersao_Depois, clsUpdater_Contexto objContexto)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                //- A versão do SQL e a compatibilidade só são gravadas se a coluna cupex_compat existir
                object objExiste = objConexao.Pegar_Campo("SELECT COL_LENGTH('CALTARIX_Admin_Updater_Execucao', 'cupex_compat')");
                // COL_LENGTH returns NULL when the column is missing, so admin databases without
                // it skip cupex_sql_versao and cupex_compat.
                bool bExiste = objExiste != null && objExiste != DBNull.Value;

                SQLEdit objSQL = new SQLEdit();
                objSQL.Edit("CALTARIX_Admin_Updater_Execucao", "WHERE cupex_id = " + iExecucao_ID, SQLEdit.eType.SQLServer);
                objSQL.Fd("cupex_fim", "GETDATE()", SQLEdit.eSQLEdit_DataType.eFuncao);
                objSQL.Fd("cupex_resultado", cResultado.ToString());
                // Null when the base had no version to start from and applied no database package.
                if (iVersao_Depois.HasValue) objSQL.Fd("cupex_versao_depois", iVersao_Depois.Value.ToString(), SQLEdit.eSQLEdit_DataType.eNumero);

                if (bExiste)
                {
                    if (string.IsNullOrEmpty(objContexto.SQL_Versao) == false) objSQL.Fd("cupex_sql_versao", objContexto.SQL_Versao);
                    if (objContexto.Compat_Atual > 0) objSQL.Fd("cupex_compat", objContexto.Compat_Atual.ToString(), SQLEdit.eSQLEdit_DataType.eNumero);
                }

                // myLog_Execucao is still set here, because Aplicar clears it only after this call
                // and Registrar_Repositorios.
                objSQL.Fd("cupex_log", myLog_Execucao.ToString());
                objSQL.CreateSQL();
                objConexao.Executar_Sql(objSQL.SQL);
            }
            catch (Exception ex)
            {
                Registrar("Não foi possível fechar o registro da execução " + iExecucao_ID + " no servidor da CALTARIX Sistemas: ele ficou como em andamento. A atualização em si não foi afetada. " + ex.Message, eUpdater_Log_Tipo.Aviso);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// As versões que cada repositório alcançou nesta execução, para a tabela CALTARIX_Admin_Updater_Execucao_Repositorio.
        /// </summary>
        private void Registrar_Repositorios(int iExecucao_ID, clsUpdater_Plano objPlano)
        {
            // Empty only when the plan read no repository version; otherwise there is an entry for
            // every repository the plan read, applied or not.
            if (myRepositorio_Versao.Count == 0) return;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                //- A tabela é nova no CALTARIX_Admin: antes dela, a atualização segue sem este registro
                object objExiste = objConexao.Pegar_Campo("SELECT OBJECT_ID('CALTARIX_Admin_Updater_Execucao_Repositorio', 'U')");
                if (objExiste == null || objExiste == DBNull.Value) return;

                StringBuilder sSQL = new StringBuilder();

                foreach (KeyValuePair<string, int> objItem in myRepositorio_Versao)
                {
                    Guid gRepositorio;
                    // Keys that are not GUIDs are skipped, since cuper_rpool_id is written as a
                    // GUID literal.
                    if (Guid.TryParse(objItem.Key, out gRepositorio) == false) continue;

                    // The before version comes from the plan and the after version from
                    // myRepositorio_Versao; a repository with nothing committed gets the same
                    // value in both.
                    int? iVersao_Antes = objPlano.Versoes_Repositorio.TryGetValue(objItem.Key, out int iVersao_Inicial) ? iVersao_Inicial : (int?)null;
                    string sRepositorio = myRepositorio_Nome.TryGetValue(objItem.Key, out string sNome) ? "'" + sNome.Replace("'", "''") + "'" : "NULL";

                    sSQL.AppendLine("INSERT INTO CALTARIX_Admin_Updater_Execucao_Repositorio (cuper_cupex_id, cuper_rpool_id, cuper_repositorio, cuper_versao_antes, cuper_versao_depois) " +
                        "VALUES (" + iExecucao_ID + ", '" + gRepositorio + "', " + sRepositorio + ", " + (iVersao_Antes.HasValue ? iVersao_Antes.Value.ToString() : "NULL") + ", " + objItem.Value + ");");
                }

                // All the inserts go to the server as a single batch.
                if (sSQL.Length > 0) objConexao.Executar_Sql(sSQL.ToString());
            }
            catch (Exception ex)
            {
                Registrar("Não foi possível registrar a versão dos repositórios na execução " + iExecucao_ID + ". A atualização em si não foi afetada. " + ex.Message, eUpdater_Log_Tipo.Aviso);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }
        #endregion

        #region SIMULAÇÃO

        /// <summary>
        /// Banco, repositórios e menus/diretivas, sem gravar nada em lugar nenhum: mostra o que o Aplicar faria, com as versões que cada repositório tem.
        /// </summary>
        public clsUpdater_Plano Montar_Plano(clsUpdater_Contexto objContexto)
        {
            // Runs the three planners in order on one admin connection and one base connection,
            // all inside the connection scope for the base. Montado is false when any planner
            // throws, and rows added before the failure remain in the returned plan.
            clsUpdater_Plano objPlano = new clsUpdater_Plano();

            using (clsUpdater_Escopo_Conexao objEscopo_Conexao = new clsUpdater_Escopo_Conexao(objContexto.Base))
            {
                ConexaoSqlClient objConexao_CALTARIXAdmin = null;
                ConexaoSqlClient objConexao_Local = null;

                try
                {
                    objConexao_CALTARIXAdmin = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                    objConexao_Local = new ConexaoSqlClient(Ajustar_Timeout(GlobalUtil.Logon.String_Conexao, objContexto.Servidor_Informado));

                    Planejar_Banco(objContexto, objPlano, objConexao_CALTARIXAdmin);
                    Planejar_Repositorios(objContexto, objPlano, objConexao_CALTARIXAdmin, objConexao_Local);
                    Planejar_Menus(objContexto, objPlano, objConexao_CALTARIXAdmin);
                }
                catch (Exception ex)
                {
                    Registrar("Não foi possível montar a simulação. " + ex.Message, eUpdater_Log_Tipo.Erro);
                    objPlano.Montado = false;
                    return objPlano;
                }
                finally
                {
                    if (objConexao_Local != null) objConexao_Local.Fechar();
                    if (objConexao_CALTARIXAdmin != null) objConexao_CALTARIXAdmin.Fechar();
                }
            }

            objPlano.Montado = true;
            return objPlano;
        }

        /// <summary>
        /// O SQL completo de um item do plano, do CALTARIX_Admin. O plano só traz o começo do SQL para montar a tela.
        /// </summary>
        public string Pegar_SQL(clsUpdater_Plano_Linha objLinha)
        {
            // Uses the same source choice as Pegar_SQL_Item and returns the full SQL of a plan
            // row. A row with no item, such as a package without items, returns empty.
            if (objLinha == null || objLinha.Item.HasValue == false) return string.Empty;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                string sSQL_Item;

                if (objLinha.Alvo_Tipo == eUpdater_Alvo.Banco)
                {
                    sSQL_Item = "SELECT cupdi_sql FROM CALTARIX_Admin_Updater_Item WHERE cupdi_id = " + objLinha.Item.Value;
                }
                else if (string.IsNullOrEmpty(objLinha.Procedure) == false)
                {
                    //- No repositório, a coluna do item é só o nome da procedure: o SQL vem da tabela filha
                    sSQL_Item = "SELECT crprc_sql FROM CALTARIX_Admin_Repositorio_Updater_Procedures WHERE crprc_nome = '" + objLinha.Procedure.Replace("'", "''") + "'";
                }
                else
                {
                    sSQL_Item = "SELECT crupi_sql FROM CALTARIX_Admin_Repositorio_Updater_Item WHERE crupi_id = " + objLinha.Item.Value;
                }

                object objSQL = objConexao.Pegar_Campo(sSQL_Item);
                return (objSQL == null || objSQL == DBNull.Value) ? string.Empty : objSQL.ToString();
            }
            catch (Exception ex)
            {
                // The error comes back as text starting with '--', so an SQL view shows it as a
                // comment.
                return "--Não foi possível ler o SQL deste item. " + ex.Message;
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Lists every package above the current version with its items, one row per item, or a
        /// single row with empty item columns for a package that has none, and classifies them.
        /// </summary>
        private void Planejar_Banco(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, ConexaoSqlClient objConexao_CALTARIXAdmin)
        {
            //- Sem histórico de atualização não há versão para partir
            if (objContexto.Versao_Atual.HasValue == false)
            {
                Registrar("Banco de dados: sem histórico de atualização, nada a simular (ver a mensagem da conexão)", eUpdater_Log_Tipo.Erro);
                return;
            }

            // Set only here; Aplicar starts Ultima_Versao_Depois and cupex_versao_antes from this
            // value.
            objPlano.Versao_Banco = objContexto.Versao_Atual.Value;

            StringBuilder sSQL = new StringBuilder();
            sSQL.Append("SELECT cupds_id, cupds_data, cupds_publicado, cupds_observacoes, ");
            sSQL.Append("cupdi_id, cupdi_ordem, cupdi_ignorar_erro, cupdi_especifico_conts_id, cupdi_ignorar_conts_id, ");
            // LEFT(cupdi_sql, 600) fetches four times the 150-character summary, leaving room for
            // the whitespace Resumir collapses.
            sSQL.Append("LEFT(cupdi_sql, " + cntTamanho_Resumo * 4 + ") AS Resumo ");
            sSQL.Append("FROM CALTARIX_Admin_Updater ");
            sSQL.Append("LEFT JOIN CALTARIX_Admin_Updater_Item ON cupdi_cupds_id = cupds_id ");
            sSQL.Append("WHERE cupds_id > " + objContexto.Versao_Atual.Value + " ");
            // Rows arrive by package, then item order, then ID. Classificar relies on packages
            // arriving in ascending order to stop the queue at the first unpublished one.
            sSQL.Append("ORDER BY cupds_id, cupdi_ordem, cupdi_id");

            DataTable dtQry = objConexao_CALTARIXAdmin.Carregar_DataSet(sSQL.ToString()).Tables[0];

            Classificar(objContexto, objPlano, dtQry, eUpdater_Alvo.Banco, "Banco de dados", string.Empty, "cupds", "cupdi");
            Registrar_Resumo(objPlano, "Banco de dados");
        }

        /// <summary>
        /// For each repository in Repositorio_Pool, connects the same way Aplicar_Repositorios
        /// does, reads its highest successful version and classifies the packages above it. A
        /// repository that cannot be reached, or has no history, is logged and left out of both the
        /// plan and Versoes_Repositorio, so Aplicar does not touch it.
        /// </summary>
        private void Planejar_Repositorios(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, ConexaoSqlClient objConexao_CALTARIXAdmin, ConexaoSqlClient objConexao_Local)
        {
            DataTable dtRepositorios;

            try
            {
                dtRepositorios = objConexao_Local.Carregar_DataSet("SELECT rpool_id, rpool_label, rpool_index_unidade FROM Repositorio_Pool ORDER BY rpool_index_unidade").Tables[0];
            }
            catch (Exception ex)
            {
                // An unreadable pool is only a warning: the plan is still built with the database
                // part and menus.
                Registrar("Repositórios: não foi possível ler o pool de repositórios da base. " + ex.Message, eUpdater_Log_Tipo.Aviso);
                return;
            }

            if (dtRepositorios.Rows.Count == 0)
            {
                Registrar("Repositórios: a base não tem repositórios registrados", eUpdater_Log_Tipo.OK);
                return;
            }

            foreach (DataRow objRepositorio in dtRepositorios.Rows)
            {
                string sRepositorio = "Repositório " + objRepositorio["rpool_label"] + " (#" + objRepositorio["rpool_index_unidade"] + ":)";
                string sRepositorio_ID = objRepositorio["rpool_id"].ToString();

                int iVersao_Atual;
                ConexaoSqlClient objConexao_Repositorio = null;

                try
                {
                    //- A mesma conexão que o Aplicar usa
                    objConexao_Repositorio = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(objConexao_Local, sRepositorio_ID);

                    if (objConexao_Repositorio == null)
                    {
                        Registrar(sRepositorio + ": não encontrado na base, ficou fora da simulação", eUpdater_Log_Tipo.Aviso);
                        continue;
                    }

                    // Only successful rows count, as with CALTARIX_Updates in Ler_Base; without
                    // any such row the repository is left out.
                    object objVersao = objConexao_Repositorio.Pegar_Campo("SELECT MAX(updt_pkey) FROM _CALTARIX_Updates WHERE updt_sucesso = 1");
                    if (objVersao == null || objVersao == DBNull.Value)
                    {
                        Registrar(sRepositorio + ": sem histórico de atualização em _CALTARIX_Updates, ficou fora da simulação. Sem isso não dá para saber de qual pacote partir", eUpdater_Log_Tipo.Erro);
                        continue;
                    }

                    iVersao_Atual = Convert.ToInt32(objVersao);
                }
                catch (Exception ex)
                {
                    Registrar(sRepositorio + ": não foi possível conectar. " + ex.Message, eUpdater_Log_Tipo.Erro);
                    continue;
                }
                finally
                {
                    if (objConexao_Repositorio != null) objConexao_Repositorio.Fechar();
                }

                // Stored before the package query, so Registrar_Repositorios reports this
                // repository even when it is already up to date.
                objPlano.Versoes_Repositorio[sRepositorio_ID] = iVersao_Atual;

                StringBuilder sSQL = new StringBuilder();
                sSQL.Append("SELECT crupd_id, crupd_data, crupd_publicado, crupd_observacoes, ");
                sSQL.Append("crupi_id, crupi_ordem, crupi_ignorar_erro, crupi_especifico_conts_id, crupi_ignorar_conts_id, ");
                sSQL.Append("crprc_nome AS Procedure_Nome, ");
                sSQL.Append("LEFT(ISNULL(crprc_sql, crupi_sql), " + cntTamanho_Resumo * 4 + ") AS Resumo ");
                sSQL.Append("FROM CALTARIX_Admin_Repositorio_Updater ");
                sSQL.Append("LEFT JOIN CALTARIX_Admin_Repositorio_Updater_Item ON crupi_crupd_id = crupd_id ");
                // An item whose crupi_sql equals a procedure name joins to that procedure, giving
                // the Procedure_Nome column and the procedure's SQL as the summary. Other items
                // get NULL here and keep their own SQL.
                sSQL.Append("LEFT JOIN CALTARIX_Admin_Repositorio_Updater_Procedures ON crupi_sql = crprc_nome ");
                sSQL.Append("WHERE crupd_id > " + iVersao_Atual + " ");
                sSQL.Append("ORDER BY crupd_id, crupi_ordem, crupi_id");

                DataTable dtQry = objConexao_CALTARIXAdmin.Carregar_DataSet(sSQL.ToString()).Tables[0];

                // Comparing the row count before and after tells whether this repository added any
                // rows.
                int iPlano_Antes = objPlano.Linhas.Count;
                Classificar(objContexto, objPlano, dtQry, eUpdater_Alvo.Repositorio, sRepositorio, sRepositorio_ID, "crupd", "crupi");

                if (objPlano.Linhas.Count == iPlano_Antes)
                {
                    Registrar(sRepositorio + ": já está atualizado (versão " + iVersao_Atual + ")", eUpdater_Log_Tipo.OK);
                }
                else
                {
                    Registrar_Resumo(objPlano, sRepositorio);
                }
            }
        }

        /// <summary>
        /// Menus e diretivas sempre são reimportados no Aplicar: aqui só se contam módulos, esquemas, menus e diretivas.
        /// </summary>
        private void Planejar_Menus(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, ConexaoSqlClient objConexao_CALTARIXAdmin)
        {
            // Counts with the same filters Importar_Menus_Diretivas uses: global rows plus those
            // of this contract, with menus counted through their schema's contract.
            StringBuilder sSQL = new StringBuilder();
            sSQL.Append("SELECT ");
            sSQL.Append("(SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Modulo) AS Modulos, ");
            sSQL.Append("(SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Menu_Esquema WHERE atmes_conts_id IS NULL OR atmes_conts_id = " + objContexto.Contrato_ID + ") AS Esquemas, ");
            sSQL.Append("(SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Menu INNER JOIN CALTARIX_Admin_ATMOS_Menu_Esquema ON atmnu_atmes_id = atmes_id ");
            sSQL.Append("  WHERE atmes_conts_id IS NULL OR atmes_conts_id = " + objContexto.Contrato_ID + ") AS Menus, ");
            sSQL.Append("(SELECT COUNT(*) FROM CALTARIX_Admin_ATMOS_Menu_Diretiva WHERE atmdr_especifico_conts_id IS NULL OR atmdr_especifico_conts_id = " + objContexto.Contrato_ID + ") AS Diretivas");

            DataRow objLinha = objConexao_CALTARIXAdmin.Carregar_DataSet(sSQL.ToString()).Tables[0].Rows[0];

            Registrar("Menus e diretivas: serão reimportados " + objLinha["Modulos"] + " módulos, " + objLinha["Esquemas"] + " esquemas com " + objLinha["Menus"] + " menus e " + objLinha["Diretivas"] + " diretivas", eUpdater_Log_Tipo.OK);
        }

        /// <summary>
        /// Regras iguais às do Aplicar: pacote publicado, específico de outro contrato, ignorado pelo contrato, fila parada a partir do pacote não publicado (banco e cada repositório são independentes).
        /// </summary>
        private void Classificar(clsUpdater_Contexto objContexto, clsUpdater_Plano objPlano, DataTable dtQry, eUpdater_Alvo eAlvo, string sAlvo, string sRepositorio_ID, string sPacote, string sItem)
        {
            // Turns query rows into plan lines in the order received. The first unpublished
            // package stops the queue: its rows become Parado_Nao_Publicado and all later rows
            // Fila_Parada, whatever their own status. With 121 published, 122 not and 123
            // published, 121 is classified normally, 122 is stopped, and 123 waits behind it.
            bool bFila_Parada = false;
            int iPacote_Parado = 0;

            foreach (DataRow objLinha_Query in dtQry.Rows)
            {
                clsUpdater_Plano_Linha objLinha = new clsUpdater_Plano_Linha();
                objLinha.Alvo_Tipo = eAlvo;
                objLinha.Alvo = sAlvo;
                objLinha.Repositorio_ID = sRepositorio_ID;
                // Column names are built from the prefix, e.g. 'cupds' + '_id', so the same code
                // reads both the database and the repository queries.
                objLinha.Pacote = Convert.ToInt32(objLinha_Query[sPacote + "_id"]);
                objLinha.Pacote_Data = objLinha_Query[sPacote + "_data"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(objLinha_Query[sPacote + "_data"]);
                objLinha.Pacote_Observacoes = objLinha_Query[sPacote + "_observacoes"].ToString();

                // A NULL item ID is the LEFT JOIN row of a package without items.
                bool bTem_Item = objLinha_Query[sItem + "_id"] != DBNull.Value;
                if (bTem_Item)
                {
                    objLinha.Item = Convert.ToInt32(objLinha_Query[sItem + "_id"]);
                    objLinha.Ordem = objLinha_Query[sItem + "_ordem"] == DBNull.Value ? (int?)null : Convert.ToInt32(objLinha_Query[sItem + "_ordem"]);
                    // A NULL ignore flag counts as false.
                    objLinha.Ignora_Erro = objLinha_Query[sItem + "_ignorar_erro"] != DBNull.Value && Convert.ToBoolean(objLinha_Query[sItem + "_ignorar_erro"]);
                    objLinha.Resumo = Resumir(objLinha_Query["Resumo"].ToString());
                    //- Coluna que só o repositório tem: o nome da procedure
                    if (dtQry.Columns.Contains("Procedure_Nome") && objLinha_Query["Procedure_Nome"] != DBNull.Value) objLinha.Procedure = objLinha_Query["Procedure_Nome"].ToString();
                }

                // Checked before the item test, so an unpublished package without items still
                // stops the queue.
                bool bPacote_Publicado = objLinha_Query[sPacote + "_publicado"] != DBNull.Value && Convert.ToBoolean(objLinha_Query[sPacote + "_publicado"]);

                if (bFila_Parada)
                {
                    objLinha.Situacao_Tipo = objLinha.Pacote == iPacote_Parado ? eUpdater_Plano_Situacao.Parado_Nao_Publicado : eUpdater_Plano_Situacao.Fila_Parada;
                }
                else if (bPacote_Publicado == false)
                {
                    bFila_Parada = true;
                    iPacote_Parado = objLinha.Pacote;
                    objLinha.Situacao_Tipo = eUpdater_Plano_Situacao.Parado_Nao_Publicado;
                }
                else if (bTem_Item == false)
                {
                    objLinha.Situacao_Tipo = eUpdater_Plano_Situacao.Pacote_Sem_Itens;
                }
                else if (objLinha_Query[sItem + "_especifico_conts_id"] != DBNull.Value)
                {
                    // The contract-specific column wins. An item specific to this contract runs
                    // even if the ignore column also names this contract; an item specific to
                    // another contract is skipped.
                    objLinha.Situacao_Tipo = Convert.ToInt32(objLinha_Query[sItem + "_especifico_conts_id"]) == objContexto.Contrato_ID ? eUpdater_Plano_Situacao.Executa : eUpdater_Plano_Situacao.Pula_Especifico_Outro_Contrato;
                }
                else if (objLinha_Query[sItem + "_ignorar_conts_id"] != DBNull.Value && Convert.ToInt32(objLinha_Query[sItem + "_ignorar_conts_id"]) == objContexto.Contrato_ID)
                {
                    objLinha.Situacao_Tipo = eUpdater_Plano_Situacao.Pula_Contrato_Ignorado;
                }
                else
                {
                    objLinha.Situacao_Tipo = eUpdater_Plano_Situacao.Executa;
                }

                objPlano.Linhas.Add(objLinha);
            }
        }

        /// <summary>
        /// Summarises the rows whose Alvo equals sAlvo. The pending package count and the Min/Max
        /// range include packages stopped behind an unpublished one.
        /// </summary>
        private void Registrar_Resumo(clsUpdater_Plano objPlano, string sAlvo)
        {
            List<clsUpdater_Plano_Linha> listAlvo = objPlano.Linhas.Where(x => x.Alvo == sAlvo).ToList();

            if (listAlvo.Count == 0)
            {
                Registrar(sAlvo + ": já está atualizado", eUpdater_Log_Tipo.OK);
                return;
            }

            int iPacotes = listAlvo.Select(x => x.Pacote).Distinct().Count();
            int iExecutar = listAlvo.Count(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Executa);
            int iPulados_Contrato = listAlvo.Count(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Pula_Especifico_Outro_Contrato || x.Situacao_Tipo == eUpdater_Plano_Situacao.Pula_Contrato_Ignorado);
            // Counts only the items that will run and are marked to ignore errors.
            int iIgnora_Erro = listAlvo.Count(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Executa && x.Ignora_Erro);

            Registrar(sAlvo + ": " + iPacotes + " pacotes pendentes (do " + listAlvo.Min(x => x.Pacote) + " ao " + listAlvo.Max(x => x.Pacote) + "), " + iExecutar + " itens a executar (" + iIgnora_Erro + " com erro ignorado) e " + iPulados_Contrato + " pulados por contrato", eUpdater_Log_Tipo.OK);

            clsUpdater_Plano_Linha objParado = listAlvo.FirstOrDefault(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Parado_Nao_Publicado);
            if (objParado != null)
            {
                // With packages 121 to 125 pending and 123 unpublished, this counts 123, 124 and
                // 125, giving 3 packages.
                int iParados = listAlvo.Where(x => x.Pacote >= objParado.Pacote).Select(x => x.Pacote).Distinct().Count();
                Registrar(sAlvo + ": o pacote " + objParado.Pacote + " não está publicado, e a fila para nele. Ele e os seguintes (" + iParados + " pacotes) não serão aplicados até ser publicado", eUpdater_Log_Tipo.Aviso);
            }
        }

        private static string Resumir(string sSQL)
        {
            // Collapses every run of whitespace, newlines included, into one space: 'SELECT\r\n
            // 1' becomes 'SELECT 1'. Texts of up to 150 characters are returned whole; longer ones
            // are cut at 150 and get '...'.
            string sResumo = Regex.Replace(sSQL, @"\s+", " ").Trim();

            if (sResumo.Length <= cntTamanho_Resumo)
            {
                return sResumo;
            }

            return sResumo.Substring(0, cntTamanho_Resumo) + "...";
        }
        #endregion

        #region PROCEDURES

        /// <summary>
        /// Aplicar_Procedures logs progress after every 500th batch: 500, 1000, and so on.
        /// </summary>
        private const int cntProcedures_Aviso_A_Cada = 500;

        //- Nome do objeto do lote: o do OBJECT_ID ou o do CREATE
        private static readonly Regex myNome_Objeto = new Regex(@"(?:OBJECT_ID\s*\(\s*N?'([^']+)'|CREATE\s+(?:OR\s+ALTER\s+)?(?:PROCEDURE|PROC|FUNCTION|TRIGGER)\s+([^\s(]+))", RegexOptions.IgnoreCase);

        //- Comandos que o SQL Server recusa dentro de transação
        private static readonly Regex myFora_De_Transacao = new Regex(@"\b(?:ALTER\s+DATABASE|CREATE\s+DATABASE|DROP\s+DATABASE|BACKUP\s+(?:DATABASE|LOG)|RESTORE\s+(?:DATABASE|LOG)|FULLTEXT|DBCC\s+(?:SHRINK\w*|CHECKDB))\b", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches block and line comments across lines. They are removed before searching for
        /// commands that cannot run in a transaction, so a commented-out BACKUP DATABASE is not
        /// reported.
        /// </summary>
        private static readonly Regex myComentarios = new Regex(@"/\*.*?\*/|--[^\r\n]*", RegexOptions.Singleline);

        /// <summary>
        /// Aviso quando esta base já recebeu, com sucesso, um arquivo de procedures mais novo que o escolhido.
        /// </summary>
        internal static string Avisar_Arquivo_Antigo(clsUpdater_Contexto objContexto, clsUpdater_Arquivo_Procedures objArquivo)
        {
            // Returns empty when the chosen file has no date, when no earlier successful file is
            // known, or when the last one is not newer. A file from the same day gives no warning.
            if (objArquivo == null || objArquivo.Data.HasValue == false) return string.Empty;

            Tuple<string, DateTime> objUltimo = Pegar_Ultimo_Arquivo(objContexto);
            if (objUltimo == null || objUltimo.Item2 <= objArquivo.Data.Value) return string.Empty;

            return "ATENÇÃO: esta base já recebeu um arquivo de procedures mais novo (" + objUltimo.Item1 + ", de " + objUltimo.Item2.ToString("dd/MM/yyyy") + "). O escolhido é de " + objArquivo.Data.Value.ToString("dd/MM/yyyy") + ": aplicar volta procedures já corrigidas.";
        }

        internal static Tuple<string, DateTime> Pegar_Ultimo_Arquivo(clsUpdater_Contexto objContexto)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                StringBuilder sSQL = new StringBuilder();
                sSQL.Append("SELECT TOP 1 cupex_arquivo, cupex_arquivo_data ");
                sSQL.Append("FROM CALTARIX_Admin_Updater_Execucao ");
                sSQL.Append("WHERE cupex_conts_id = " + objContexto.Contrato_ID + " ");
                sSQL.Append("AND cupex_sql_servername = '" + objContexto.SQL_Servername.Replace("'", "''") + "' ");
                sSQL.Append("AND cupex_banco = '" + objContexto.Banco.Replace("'", "''") + "' ");
                // Only runs that ended 'O' or 'R' with a dated file count, and ties on date go to
                // the newest run.
                sSQL.Append("AND cupex_arquivo_data IS NOT NULL AND cupex_resultado IN ('O', 'R') ");
                sSQL.Append("ORDER BY cupex_arquivo_data DESC, cupex_id DESC");

                DataTable dtResultado = objConexao.Carregar_DataSet(sSQL.ToString()).Tables[0];

                if (dtResultado.Rows.Count == 0) return null;

                return Tuple.Create(dtResultado.Rows[0]["cupex_arquivo"].ToString(), Convert.ToDateTime(dtResultado.Rows[0]["cupex_arquivo_data"]));
            }
            catch
            {
                //- Sem o desfecho do último arquivo não há base do comparativo: a atualização segue sem o aviso
                return null;
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Aplica o arquivo de procedures lote por lote, sem transação: lote com erro entra no aviso e os outros seguem.
        /// </summary>
        private bool Aplicar_Procedures(clsUpdater_Contexto objContexto, clsUpdater_Arquivo_Procedures objArquivo)
        {
            // Blank batches are removed before counting, so the totals and batch numbers in the
            // messages refer only to batches that run.
            List<SQLRun.SQLRun_Lote> listLotes = SQLRun.Separar_Lotes(objArquivo.Texto).Where(x => string.IsNullOrWhiteSpace(x.Texto) == false).ToList();

            Registrar("Procedures: aplicando " + objArquivo.Descricao + "...", eUpdater_Log_Tipo.Andamento);

            ConexaoSqlClient objConexao = null;
            List<string> listErros = new List<string>();

            try
            {
                objConexao = Abrir_Conexao_Base(objContexto);

                for (int iLote = 0; iLote < listLotes.Count; iLote++)
                {
                    SQLRun.SQLRun_Lote objLote = listLotes[iLote];

                    try
                    {
                        for (int iGo = 0; iGo < objLote.Repeticoes; iGo++)
                        {
                            // No transaction is passed, so each batch stands alone and a failure
                            // leaves the earlier batches applied.
                            objConexao.Executar_Sql(objLote.Texto, null, cntTimeout_Lote);
                        }
                    }
                    catch (Exception ex)
                    {
                        string sObjeto = Nome_Objeto(objLote.Texto);
                        string sErro = "lote " + (iLote + 1) + " (linha " + objLote.Linha_Inicial + sObjeto + "): " + ex.Message;

                        listErros.Add(sErro);

                        Registrar("Procedures: ERRO no " + sErro, eUpdater_Log_Tipo.Aviso);
                    }

                    if ((iLote + 1) % cntProcedures_Aviso_A_Cada == 0)
                    {
                        Registrar("Procedures: " + (iLote + 1).ToString("N0") + " de " + listLotes.Count.ToString("N0") + " lotes", eUpdater_Log_Tipo.Andamento);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside a single batch, such as opening the connection, end the
                // step with an error; batch errors are collected instead.
                Registrar("Procedures: não foi possível aplicar o arquivo. " + ex.Message, eUpdater_Log_Tipo.Erro);
                return false;
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }

            if (listErros.Count == 0)
            {
                Registrar("Procedures: OK (" + listLotes.Count.ToString("N0") + " lotes de " + objArquivo.Nome + ")", eUpdater_Log_Tipo.OK);
                return true;
            }

            // Batch errors make the run 'R' but the step still returns true, so trigger recreation
            // still follows.
            myHouve_Ressalva = true;

            StringBuilder sAviso = new StringBuilder();
            sAviso.Append("Procedures: concluído com " + listErros.Count + " lotes com erro, de " + listLotes.Count.ToString("N0") + ". Os outros foram aplicados. Lotes com erro:");
            foreach (string sErro in listErros) sAviso.Append("\n- " + sErro);

            Registrar(sAviso.ToString(), eUpdater_Log_Tipo.Aviso);
            return true;
        }

        private static string Nome_Objeto(string sLote)
        {
            Match objMatch = myNome_Objeto.Match(sLote);
            if (objMatch.Success == false) return string.Empty;

            // The first match in the batch wins, whether OBJECT_ID or CREATE. Outer brackets are
            // trimmed, so 'CREATE PROCEDURE [sp_X]' gives ', sp_X'. No match gives empty, and the
            // message then carries no name.
            return ", " + (objMatch.Groups[1].Success ? objMatch.Groups[1].Value : objMatch.Groups[2].Value).Trim('[', ']');
        }

        internal static string Comando_Fora_De_Transacao(string sSQL)
        {
            // A null script is treated as empty. The result is the first command found, uppercased
            // with spaces collapsed, so 'backup  log' gives 'BACKUP LOG'.
            Match objMatch = myFora_De_Transacao.Match(myComentarios.Replace(sSQL ?? string.Empty, " "));
            if (objMatch.Success == false) return string.Empty;

            return Regex.Replace(objMatch.Value.ToUpperInvariant(), @"\s+", " ");
        }

        /// <summary>
        /// Testa os itens de um pacote numa única transação, desfeita no fim: nada fica gravado na base.
        /// </summary>
        internal List<clsUpdater_Teste_Item> Testar_Pacote(clsUpdater_Contexto objContexto, DataTable dtItens)
        {
            // Builds one test item per row and runs the items in order inside one transaction,
            // which the finally rolls back before closing the connection. Exceptions from opening
            // the connection or beginning the transaction are not caught and reach the caller.
            List<clsUpdater_Teste_Item> listItens = new List<clsUpdater_Teste_Item>();

            foreach (DataRow objLinha in dtItens.Rows)
            {
                listItens.Add(new clsUpdater_Teste_Item(objLinha, objContexto.Contrato_ID));
            }

            using (clsUpdater_Escopo_Conexao objEscopo_Conexao = new clsUpdater_Escopo_Conexao(objContexto.Base))
            {
                ConexaoSqlClient objConexao = null;
                bool bApto = true;

                try
                {
                    objConexao = Abrir_Conexao_Base(objContexto);

                    objConexao.Transacao_Begin();

                    foreach (clsUpdater_Teste_Item objItem in listItens)
                    {
                        // Items already marked PULADO are not run.
                        if (objItem.Resultado == "PULADO") continue;

                        //- Item após um que derrubou a transação: o SQL Server já desfez o pacote inteiro
                        if (bApto == false)
                        {
                            objItem.Resultado = "NÃO TESTADO";
                            objItem.Mensagem = "O SQL Server desfez a transação num item anterior.";
                            continue;
                        }

                        Executar_Teste(objConexao, objItem);

                        // Any non-OK result, ignored or not, checks the transaction. While it
                        // stays alive later items keep running, so a non-ignored error here does
                        // not stop the test, unlike in Aplicar_Pacote.
                        if (objItem.Resultado != "OK") bApto = Transacao_Viva(objConexao);
                    }
                }
                finally
                {
                    if (objConexao != null)
                    {
                        try { if (objConexao.Em_Transacao) objConexao.Transacao_Rollback(); }
                        catch { }

                        try { objConexao.Fechar(); }
                        catch { }
                    }
                }
            }

            return listItens;
        }

        /// <summary>
        /// Fetches the item's SQL, notes commands that cannot run in a transaction without
        /// stopping, and runs the batches with the same transaction check as Executar_Item. Results
        /// go into objItem rather than being thrown.
        /// </summary>
        private void Executar_Teste(ConexaoSqlClient objConexao, clsUpdater_Teste_Item objItem)
        {
            Stopwatch objStopWatch = Stopwatch.StartNew();
            int iLinha_Lote = 1;

            try
            {
                // Test items are always read as database items, by cupdi_id.
                objItem.SQL = Pegar_SQL_Item(new clsUpdater_Plano_Linha() { Alvo_Tipo = eUpdater_Alvo.Banco, Item = objItem.ID });

                //- Comando que não roda dentro de transação falha no teste mesmo estando certo
                string sFora_De_Transacao = Comando_Fora_De_Transacao(objItem.SQL);
                if (string.IsNullOrEmpty(sFora_De_Transacao) == false)
                {
                    objItem.Aviso = sFora_De_Transacao + " não roda dentro de transação: no teste falha mesmo estando certo";
                }

                foreach (SQLRun.SQLRun_Lote objLote in SQLRun.Separar_Lotes(objItem.SQL))
                {
                    if (string.IsNullOrWhiteSpace(objLote.Texto)) continue;

                    iLinha_Lote = objLote.Linha_Inicial;

                    for (int iGo = 0; iGo < objLote.Repeticoes; iGo++)
                    {
                        objConexao.Executar_Sql(objLote.Texto, objConexao.Transacao, cntTimeout_Lote);
                        Conferir_Transacao(objConexao);
                    }
                }

                objItem.Resultado = "OK";
            }
            catch (SqlException ex)
            {
                objItem.Resultado = objItem.Ignora_Erro ? "ERRO IGNORADO" : "ERRO";
                objItem.Erro = ex.Number;
                objItem.Linha = iLinha_Lote + Math.Max(0, ex.LineNumber - 1);
                objItem.Mensagem = ex.Message;
            }
            catch (Exception ex)
            {
                objItem.Resultado = objItem.Ignora_Erro ? "ERRO IGNORADO" : "ERRO";
                // Errors that are not SqlException, such as the one from Conferir_Transacao, leave
                // Erro and Linha unset.
                objItem.Mensagem = ex.Message;
            }
            finally
            {
                objStopWatch.Stop();
                // Shows the duration in minutes, seconds and tenths: 65.3 s gives '01:05.3', and
                // any hours are not shown.
                objItem.Duracao = objStopWatch.Elapsed.ToString("mm\\:ss\\.f");
            }
        }
        #endregion
    }
}
