/*
 * Reads and changes the state and configuration of a database engine whose stored procedures are
 * named sp_Alreraismo_*, exposing them as static methods over a CALTARIX.ConexaoSqlClient supplied
 * by the caller. Each public method runs inside try/catch and returns the caught exception instead
 * of throwing, or null on success. Out objects are created before the try, so callers never
 * receive null. Read methods map each DataRow into one of the nested classes through Texto, Sim,
 * Numero or direct Convert calls. Ler_Regras fills a Regras object that the caller edits and
 * Salvar_Regras serializes back as XML, and Destino.ID carries the sidt_id key that the
 * per-destination methods send as @Sidt_Id.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Alreraismo
{
    /// <summary>
    /// Holds no mutable state, only the timeout constant, so each call depends only on its
    /// arguments and on what earlier calls changed in the database.
    /// </summary>
    public static class Alreraismo
    {
        /// <summary>
        /// Passed as the timeout on calls that reconcile, rebuild or scan data. Calls made with
        /// only the procedure use whatever default that overload applies.
        /// </summary>
        private const int cntTimeout_Operacao_Longa = 600;
        /// <summary>
        /// Returns the exception instead of throwing. objSituacao is never null, but after a
        /// failure it keeps whatever rows were added before the error, for example problems loaded
        /// but no destinations.
        /// </summary>
        public static Exception Ler_Situacao(CALTARIX.ConexaoSqlClient objConexao, out Situacao objSituacao)
        {
            // Assigned before the try so the out parameter is set on the success path and on every
            // catch path, which the compiler requires before any return.
            objSituacao = new Situacao();
            try
            {
                // motor is 1 only when all four of these procedures exist in the current database.
                // Any one missing yields 0, and the rest of the check is skipped.
                string strSQL = "SELECT DB_NAME() AS base, CASE WHEN OBJECT_ID(N'dbo.sp_Alreraismo_Historico_Listar') IS NULL OR OBJECT_ID(N'dbo.sp_Alreraismo_Destino_Ativar') IS NULL OR OBJECT_ID(N'dbo.sp_Alreraismo_Modelos') IS NULL OR OBJECT_ID(N'dbo.sp_Alreraismo_Regras_Salvar') IS NULL THEN 0 ELSE 1 END AS motor";
                // A SELECT with no FROM clause yields exactly one row, so Rows[0] below exists
                // whenever the query itself runs.
                System.Data.DataSet objDS = objConexao.Carregar_DataSet(strSQL);
                // DB_NAME() names the database the connection currently points to, and Texto turns
                // a null into an empty string.
                objSituacao.Base = Texto(objDS.Tables[0].Rows[0]["base"]);
                // The CASE yields an int, so Convert.ToInt32 reads it directly, and only the value
                // 1 marks the engine as installed.
                objSituacao.Motor_Instalado = Convert.ToInt32(objDS.Tables[0].Rows[0]["motor"]) == 1;
                // When the engine is missing, this returns null with only Base filled and every
                // list empty. Callers must test Motor_Instalado, not the returned exception, to
                // tell this case apart.
                if (!objSituacao.Motor_Instalado)
                {
                    return null;
                }
                // Only the first result set of sp_Alreraismo_Validar is read, and each of its rows
                // becomes one Problema.
                var objSP_Validar = new CALTARIX.Stored_Procedure("sp_Alreraismo_Validar");
                objConexao.Carregar_Stored_Procedure(objSP_Validar);
                foreach (System.Data.DataRow objLinha in objSP_Validar.Retorno_DataSet.Tables[0].Rows)
                {
                    // The procedure's "problema" column is stored as Descricao. Every field passes
                    // through Texto, so nulls arrive as empty strings and CHAR padding is trimmed.
                    objSituacao.Problemas.Add(new Problema {
                        Nivel = Texto(objLinha["nivel"]),
                        Destino = Texto(objLinha["destino"]),
                        Tabela = Texto(objLinha["tabela"]),
                        Descricao = Texto(objLinha["problema"]) });
                }
                // A single execution returns all three result sets read below, so destinations,
                // tables and logins come from one call.
                var objSP_Conferir = new CALTARIX.Stored_Procedure("sp_Alreraismo_Conferir");
                objConexao.Carregar_Stored_Procedure(objSP_Conferir);
                foreach (System.Data.DataRow objLinha in objSP_Conferir.Retorno_DataSet.Tables[0].Rows)
                {
                    // sidt_id goes through Convert.ToInt32 rather than Numero, so a null ID throws
                    // InvalidCastException. The method then returns that exception with the
                    // problems and any earlier destinations already in the lists.
                    objSituacao.Destinos.Add(new Destino {
                        ID = Convert.ToInt32(objLinha["sidt_id"]),
                        Base = Texto(objLinha["destino"]),
                        Descricao = Texto(objLinha["descricao"]),
                        Origem_Configurada = Texto(objLinha["origem_configurada"]),
                        Situacao = Texto(objLinha["situacao"]) });
                }
                // The three result sets of sp_Alreraismo_Conferir are read by position:
                // destinations, then tables, then logins. A change in the procedure's output order
                // maps the wrong columns and throws on the first missing column name.
                foreach (System.Data.DataRow objLinha in objSP_Conferir.Retorno_DataSet.Tables[1].Rows)
                {
                    // Ordem tests DBNull inline, which gives the same 0 that Numero would. The
                    // flag columns go through Sim, so a null "existe_destino" reads as false
                    // instead of failing.
                    objSituacao.Tabelas.Add(new Tabela_Destino {
                        Destino = Texto(objLinha["destino"]),
                        Ordem = objLinha["ordem"] == DBNull.Value ? 0 : Convert.ToInt32(objLinha["ordem"]),
                        Tabela = Texto(objLinha["tabela"]),
                        Ativa = Sim(objLinha["ativo"]),
                        Modo = Texto(objLinha["modo"]),
                        Exclui = Sim(objLinha["exclui"]),
                        Sem_Pai = Texto(objLinha["sem_pai"]),
                        Filtro = Texto(objLinha["filtro"]),
                        Existe_Origem = Sim(objLinha["existe_origem"]),
                        Existe_Destino = Sim(objLinha["existe_destino"]),
                        Trigger_Gravacao = Sim(objLinha["trigger_gravacao"]),
                        Trigger_Exclusao = Sim(objLinha["trigger_exclusao"]),
                        Outros_Triggers = Texto(objLinha["outros_triggers"]),
                        Colunas_So_Origem = Texto(objLinha["colunas_so_origem"]),
                        Colunas_So_Destino = Texto(objLinha["colunas_so_destino"]),
                        Excecoes = Texto(objLinha["excecoes"]) });
                }
                // Third result set: each row pairs a destination name with a login and the access
                // text that Login_Acesso.Sem_Acesso compares.
                foreach (System.Data.DataRow objLinha in objSP_Conferir.Retorno_DataSet.Tables[2].Rows)
                {
                    objSituacao.Logins.Add(new Login_Acesso {
                        Destino = Texto(objLinha["destino"]),
                        Login = Texto(objLinha["login"]),
                        Acesso = Texto(objLinha["acesso"]) });
                }
                // Reached only after all four lists have been filled.
                return null;
            }
            catch (Exception objErro)
            {
                // Catches SQL errors, a missing column name (ArgumentException from the DataRow
                // indexer) and a missing result set (IndexOutOfRangeException from Tables). In
                // each case the lists keep what was added before the failure.
                return objErro;
            }
        }

        /// <summary>
        /// Reads one result set of source tables. Each row carries the source database name, the
        /// table, its situation, its mode and its delete flag.
        /// </summary>
        public static Exception Ler_Origens(CALTARIX.ConexaoSqlClient objConexao, out List<Origem> listOrigens)
        {
            // Created before the try, so a failed call still returns an empty list, never null.
            listOrigens = new List<Origem>();
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Origens");
                // Uses the long timeout because this lists every source table across origins.
                objConexao.Carregar_Stored_Procedure(objSP, null, cntTimeout_Operacao_Longa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Only the first result set is read. Any further sets the procedure returns are
                // ignored.
                foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Modo keeps the raw trimmed text. Unlike Tabela_Destino, Origem has no
                    // property that describes it.
                    listOrigens.Add(new Origem {
                        Base_Origem = Texto(objLinha["origem"]),
                        Tabela = Texto(objLinha["tabela"]),
                        Situacao = Texto(objLinha["situacao"]),
                        Modo = Texto(objLinha["modo"]),
                        Exclui = Sim(objLinha["exclui"]) });
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        public static Exception Ler_Diferencas(CALTARIX.ConexaoSqlClient objConexao, out List<Diferenca_Resumo> listResumo, out List<Diferenca_Registro> listRegistros)
        {
            listResumo = new List<Diferenca_Resumo>();
            listRegistros = new List<Diferenca_Registro>();
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Reconciliar");
                // The same procedure serves reading and applying: @Modo "R" here, "A" in the
                // Aplicar methods. @Detalhe true is what asks for the per-record second result set
                // read below.
                objSP.Adicionar_Parametro("@Modo", System.Data.SqlDbType.Char, "R", false);
                objSP.Adicionar_Parametro("@Detalhe", System.Data.SqlDbType.Bit, true, false);
                objConexao.Carregar_Stored_Procedure(objSP, null, cntTimeout_Operacao_Longa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Each summary row carries a destination, a table, four counts and an error text.
                // Numero turns null counts into 0, so Tem_Diferenca can add them without a null
                // check.
                foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    listResumo.Add(new Diferenca_Resumo {
                        Destino = Texto(objLinha["destino"]),
                        Tabela = Texto(objLinha["tabela"]),
                        Faltam = Numero(objLinha["faltam"]),
                        Diferentes = Numero(objLinha["diferentes"]),
                        Colididas = Numero(objLinha["colididas"]),
                        Sobras = Numero(objLinha["sobras"]),
                        Erro = Texto(objLinha["erro"]) });
                }
                // Without the detail set only the summary is returned, and listRegistros stays
                // empty instead of failing.
                if (objSP.Retorno_DataSet.Tables.Count > 1)
                {
                    // Each per-record row identifies one key and its affected columns as plain
                    // text. Colunas is kept exactly as returned and is not split.
                    foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[1].Rows)
                    {
                        listRegistros.Add(new Diferenca_Registro {
                            Destino = Texto(objLinha["destino"]),
                            Tabela = Texto(objLinha["tabela"]),
                            Situacao = Texto(objLinha["situacao"]),
                            Chave = Texto(objLinha["chave"]),
                            Colunas = Texto(objLinha["colunas"]) });
                    }
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Reads history entries, one per row. Each has an ID, a date, the technician, the station,
        /// the action, the destination, the table and a detail text.
        /// </summary>
        public static Exception Ler_Historico(CALTARIX.ConexaoSqlClient objConexao, int iQuantidade, out List<Historico> listHistorico)
        {
            listHistorico = new List<Historico>();
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Historico_Listar");
                // iQuantidade goes to the procedure unchanged, so any limit on zero or negative
                // values is up to the procedure.
                objSP.Adicionar_Parametro("@Quantidade", System.Data.SqlDbType.Int, iQuantidade, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // sihi_id and sihi_data use Convert directly, so a null in either throws
                    // InvalidCastException. The method returns it with only the earlier entries in
                    // the list.
                    listHistorico.Add(new Historico {
                        ID = Convert.ToInt32(objLinha["sihi_id"]),
                        Data = Convert.ToDateTime(objLinha["sihi_data"]),
                        Tecnico = Texto(objLinha["sihi_tecnico"]),
                        Estacao = Texto(objLinha["sihi_estacao"]),
                        Acao = Texto(objLinha["sihi_acao"]),
                        Destino = Texto(objLinha["sihi_destino"]),
                        Tabela = Texto(objLinha["sihi_tabela"]),
                        Detalhe = Texto(objLinha["sihi_detalhe"]) });
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Reads the available models, one name and one description per row, from the first result
        /// set.
        /// </summary>
        public static Exception Ler_Modelos(CALTARIX.ConexaoSqlClient objConexao, out List<Modelo> listModelos)
        {
            listModelos = new List<Modelo>();
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Modelos");
                objConexao.Carregar_Stored_Procedure(objSP);
                foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Modelo.ToString returns Nome, so a list of these shown by any control that
                    // calls ToString displays the names.
                    listModelos.Add(new Modelo { Nome = Texto(objLinha["modelo"]), Descricao = Texto(objLinha["descricao"]) });
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Lists the other user databases on the same server as names only, for use as possible
        /// destinations.
        /// </summary>
        public static Exception Ler_Bases_Destino(CALTARIX.ConexaoSqlClient objConexao, out List<string> listBases)
        {
            listBases = new List<string>();
            try
            {
                // database_id > 4 leaves out the SQL Server system databases (master, tempdb,
                // model, msdb), state = 0 keeps only ONLINE databases, and the current database is
                // excluded because it cannot be its own target. Both sides are collated to
                // DATABASE_DEFAULT so the comparison does not fail when the server and database
                // collations differ.
                string strSQL = "SELECT name COLLATE DATABASE_DEFAULT AS base FROM sys.databases WHERE database_id > 4 AND state = 0 AND name COLLATE DATABASE_DEFAULT <> DB_NAME() ORDER BY 1";
                // ORDER BY 1 sorts by the single selected column, so names come back in
                // alphabetical order under the database's default collation.
                foreach (System.Data.DataRow objLinha in objConexao.Carregar_DataSet(strSQL).Tables[0].Rows)
                {
                    listBases.Add(Texto(objLinha["base"]));
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Reads four result sets by position: the destination header row, its table rules, its
        /// column rules, and table and column pairs that are grouped into Colunas_Comuns.
        /// </summary>
        public static Exception Ler_Regras(CALTARIX.ConexaoSqlClient objConexao, int iDestino_ID, out Regras objRegras)
        {
            objRegras = new Regras();
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Regras_Ler");
                objSP.Adicionar_Parametro("@Sidt_Id", System.Data.SqlDbType.Int, iDestino_ID, false);
                objConexao.Carregar_Stored_Procedure(objSP, null, cntTimeout_Operacao_Longa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                var objTabelas = objSP.Retorno_DataSet.Tables;
                // Rows[0] throws when no destination matches iDestino_ID. The exception is
                // returned, and objRegras keeps its defaults with empty lists.
                System.Data.DataRow objDestino = objTabelas[0].Rows[0];
                // Destino_ID is taken from the returned row, not from iDestino_ID, and it is the
                // value Salvar_Regras later sends back as @Sidt_Id.
                objRegras.Destino_ID = Convert.ToInt32(objDestino["sidt_id"]);
                objRegras.Base = Texto(objDestino["sidt_base"]);
                objRegras.Descricao = Texto(objDestino["sidt_descricao"]);
                // Destino_Ativo and Alreraismo_Ligado are read here but are not sent by
                // Salvar_Regras. A change of activation goes through Ativar_Destino.
                objRegras.Destino_Ativo = Sim(objDestino["sidt_ativo"]);
                // A null limit becomes 0, and that 0 is sent back unchanged as @Historico_Ate by
                // Salvar_Regras.
                objRegras.Historico_Ate = Numero(objDestino["historico_ate"]);
                objRegras.Alreraismo_Ligado = Sim(objDestino["ligado"]);
                // Second result set: one Regra_Tabela per row. The values read here replace the
                // class defaults, so a null "modo" becomes an empty string, which Salvar_Regras
                // then sends as "A".
                foreach (System.Data.DataRow objLinha in objTabelas[1].Rows)
                {
                    objRegras.Tabelas.Add(new Regra_Tabela {
                        Tabela = Texto(objLinha["tabela"]),
                        Ativa = Sim(objLinha["ativo"]),
                        Modo = Texto(objLinha["modo"]),
                        Filtro = Texto(objLinha["filtro"]),
                        Exclui = Sim(objLinha["exclui"]),
                        Sem_Pai = Texto(objLinha["sem_pai"]),
                        Ordem = Numero(objLinha["ordem"]),
                        Chave = Texto(objLinha["chave"]),
                        Identidade = Texto(objLinha["identidade"]),
                        Outros_Destinos = Numero(objLinha["outros_destinos"]) });
                }
                // Third result set: one Regra_Coluna per row. A null "regra" becomes an empty
                // string here instead of the class default "I", and Salvar_Regras sends it
                // unchanged.
                foreach (System.Data.DataRow objLinha in objTabelas[2].Rows)
                {
                    objRegras.Colunas.Add(new Regra_Coluna {
                        Tabela = Texto(objLinha["tabela"]),
                        Coluna = Texto(objLinha["coluna"]),
                        Geral = Sim(objLinha["geral"]),
                        Regra = Texto(objLinha["regra"]),
                        Valor = Texto(objLinha["valor"]),
                        Motivo = Texto(objLinha["motivo"]) });
                }
                // Rows arrive one per column and are grouped by table. Because the dictionary
                // ignores case, ("Cliente","id") and ("CLIENTE","nome") end up under one key with
                // two columns.
                foreach (System.Data.DataRow objLinha in objTabelas[3].Rows)
                {
                    // Texto turns a null table name into an empty string, so rows like that are
                    // grouped under the empty key.
                    string strTabela = Texto(objLinha["tabela"]);
                    if (!objRegras.Colunas_Comuns.ContainsKey(strTabela))
                    {
                        objRegras.Colunas_Comuns.Add(strTabela, new List<string>());
                    }
                    objRegras.Colunas_Comuns[strTabela].Add(Texto(objLinha["coluna"]));
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Reads one row per table of the given destination, with its primary key, key and identity
        /// texts, its order and two flags.
        /// </summary>
        public static Exception Ler_Tabelas_Disponiveis(CALTARIX.ConexaoSqlClient objConexao, int iDestino_ID, out List<Tabela_Disponivel> listTabelas)
        {
            listTabelas = new List<Tabela_Disponivel>();
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Tabelas_Disponiveis");
                objSP.Adicionar_Parametro("@Sidt_Id", System.Data.SqlDbType.Int, iDestino_ID, false);
                objConexao.Carregar_Stored_Procedure(objSP, null, cntTimeout_Operacao_Longa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Ja_Definida and Chave_Automatica go through Sim, so a null flag reads as
                    // false, and Numero turns a null Ordem into 0.
                    listTabelas.Add(new Tabela_Disponivel {
                        Tabela = Texto(objLinha["tabela"]),
                        Chave_Primaria = Texto(objLinha["chave_primaria"]),
                        Chave = Texto(objLinha["chave"]),
                        Identidade = Texto(objLinha["identidade"]),
                        Ordem = Numero(objLinha["ordem"]),
                        Ja_Definida = Sim(objLinha["ja_definida"]),
                        Chave_Automatica = Sim(objLinha["chave_automatica"]) });
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Uses the overload that takes only the procedure, and returns the column names of one
        /// table for one destination in the order the procedure gives them.
        /// </summary>
        public static Exception Ler_Colunas_Tabela(CALTARIX.ConexaoSqlClient objConexao, int iDestino_ID, string sTabela, out List<string> listColunas)
        {
            listColunas = new List<string>();
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Colunas_Tabela");
                objSP.Adicionar_Parametro("@Sidt_Id", System.Data.SqlDbType.Int, iDestino_ID, false);
                // sTabela is sent as NVarChar exactly as passed. Any matching of the table name is
                // left to the procedure.
                objSP.Adicionar_Parametro("@Tabela", System.Data.SqlDbType.NVarChar, sTabela, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Texto trims each name and turns a null into an empty string, so a null name
                    // still adds an entry.
                    listColunas.Add(Texto(objLinha["coluna"]));
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Per-table form of Ler_Diferencas. It runs the same procedure in read mode but narrowed
        /// by destination and table.
        /// </summary>
        public static Exception Ler_Diferencas_Tabela(CALTARIX.ConexaoSqlClient objConexao, int iDestino_ID, string sTabela, out List<Diferenca_Resumo> listResumo)
        {
            listResumo = new List<Diferenca_Resumo>();
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Reconciliar");
                objSP.Adicionar_Parametro("@Modo", System.Data.SqlDbType.Char, "R", false);
                // @Detalhe false, so only the summary set is expected and no per-record list is
                // read.
                objSP.Adicionar_Parametro("@Detalhe", System.Data.SqlDbType.Bit, false, false);
                // This @Sidt_Id and @Tabela pair is the same one that Aplicar_Reconciliacao_Tabela
                // sends in apply mode, so a caller can read and then apply the same scope.
                objSP.Adicionar_Parametro("@Sidt_Id", System.Data.SqlDbType.Int, iDestino_ID, false);
                objSP.Adicionar_Parametro("@Tabela", System.Data.SqlDbType.NVarChar, sTabela, false);
                objConexao.Carregar_Stored_Procedure(objSP, null, cntTimeout_Operacao_Longa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    listResumo.Add(new Diferenca_Resumo {
                        Destino = Texto(objLinha["destino"]),
                        Tabela = Texto(objLinha["tabela"]),
                        Faltam = Numero(objLinha["faltam"]),
                        Diferentes = Numero(objLinha["diferentes"]),
                        Colididas = Numero(objLinha["colididas"]),
                        Sobras = Numero(objLinha["sobras"]),
                        Erro = Texto(objLinha["erro"]) });
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Sends the destination ID, the new active state and the technician name in one procedure
        /// call.
        /// </summary>
        public static Exception Ativar_Destino(CALTARIX.ConexaoSqlClient objConexao, int iDestino_ID, bool bAtivo, string sTecnico)
        {
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Destino_Ativar");
                objSP.Adicionar_Parametro("@Sidt_Id", System.Data.SqlDbType.Int, iDestino_ID, false);
                objSP.Adicionar_Parametro("@Ativo", System.Data.SqlDbType.Bit, bAtivo, false);
                objSP.Adicionar_Parametro("@Tecnico", System.Data.SqlDbType.VarChar, sTecnico, true);
                objConexao.Carregar_Stored_Procedure(objSP, null, cntTimeout_Operacao_Longa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Success is signalled only by the absence of an exception. Nothing from the
                // returned DataSet reaches the caller.
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Calls sp_Alreraismo_Triggers with the technician name and returns one row per trigger
        /// with its table, its trigger name and an action text.
        /// </summary>
        public static Exception Recriar_Triggers(CALTARIX.ConexaoSqlClient objConexao, string sTecnico, out List<Trigger_Resultado> listResultado)
        {
            listResultado = new List<Trigger_Resultado>();
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Triggers");
                objSP.Adicionar_Parametro("@Tecnico", System.Data.SqlDbType.VarChar, sTecnico, true);
                objConexao.Carregar_Stored_Procedure(objSP, null, cntTimeout_Operacao_Longa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // As in Salvar_Regras, only the final result set holds the per-trigger outcome,
                // and an empty DataSet makes the index -1 and ends in a returned exception.
                var objTabelas = objSP.Retorno_DataSet.Tables;
                foreach (System.Data.DataRow objLinha in objTabelas[objTabelas.Count - 1].Rows)
                {
                    listResultado.Add(new Trigger_Resultado {
                        Tabela = Texto(objLinha["tabela"]),
                        Trigger = Texto(objLinha["trigger"]),
                        Acao = Texto(objLinha["acao"]) });
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Sends the model name, the target database name, a description and the technician to one
        /// procedure. As in Ativar_Destino, only a returned exception signals failure.
        /// </summary>
        public static Exception Carregar_Modelo(CALTARIX.ConexaoSqlClient objConexao, string sModelo, string sBase_Destino, string sDescricao, string sTecnico)
        {
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Modelo_Carregar");
                objSP.Adicionar_Parametro("@Modelo", System.Data.SqlDbType.VarChar, sModelo, false);
                objSP.Adicionar_Parametro("@Base_Destino", System.Data.SqlDbType.NVarChar, sBase_Destino, false);
                objSP.Adicionar_Parametro("@Descricao", System.Data.SqlDbType.VarChar, sDescricao, true);
                objSP.Adicionar_Parametro("@Tecnico", System.Data.SqlDbType.VarChar, sTecnico, true);
                objConexao.Carregar_Stored_Procedure(objSP, null, cntTimeout_Operacao_Longa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        public static Exception Aplicar_Reconciliacao(CALTARIX.ConexaoSqlClient objConexao, bool bSo_Incluir, string sTecnico, out List<Reconciliacao_Resultado> listResultado)
        {
            listResultado = new List<Reconciliacao_Resultado>();
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Reconciliar");
                // @Modo "A" makes the procedure write changes. The result columns differ from mode
                // "R" ("gravadas", "ainda_faltam"...), so rows are read into a different type.
                objSP.Adicionar_Parametro("@Modo", System.Data.SqlDbType.Char, "A", false);
                // bSo_Incluir is sent as a bit. How it limits the rows written is decided by the
                // procedure.
                objSP.Adicionar_Parametro("@So_Incluir", System.Data.SqlDbType.Bit, bSo_Incluir, false);
                // With @Detalhe false, only the first result set is expected, and only that set is
                // read.
                objSP.Adicionar_Parametro("@Detalhe", System.Data.SqlDbType.Bit, false, false);
                objSP.Adicionar_Parametro("@Tecnico", System.Data.SqlDbType.VarChar, sTecnico, true);
                objConexao.Carregar_Stored_Procedure(objSP, null, cntTimeout_Operacao_Longa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Numero maps null counts to 0, so a table the procedure did not touch can
                    // show zeros rather than failing the mapping.
                    listResultado.Add(new Reconciliacao_Resultado {
                        Destino = Texto(objLinha["destino"]),
                        Tabela = Texto(objLinha["tabela"]),
                        Gravadas = Numero(objLinha["gravadas"]),
                        Ainda_Faltam = Numero(objLinha["ainda_faltam"]),
                        Ainda_Diferentes = Numero(objLinha["ainda_diferentes"]),
                        Colididas = Numero(objLinha["colididas"]),
                        Sobras = Numero(objLinha["sobras"]),
                        Erro = Texto(objLinha["erro"]) });
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Serializes objRegras into XML and sends it, with the header fields, in one call. The
        /// change list is read from the procedure's last result set.
        /// </summary>
        public static Exception Salvar_Regras(CALTARIX.ConexaoSqlClient objConexao, Regras objRegras, string sTecnico, out List<Regra_Mudanca> listMudancas)
        {
            listMudancas = new List<Regra_Mudanca>();
            try
            {
                // The single-letter element and attribute names are what
                // sp_Alreraismo_Regras_Salvar reads, so renaming any of them silently drops that
                // setting. With DisableFormatting below, one table and one column rule serialize
                // as <r><t n="X" o="1" c="" i="" a="1" m="A" f="" e="0" p="E" /><c t="X" k="Y"
                // g="0" r="I" v="" m="" /></r>.
                var objXml = new System.Xml.Linq.XElement("r");
                // Table elements are added before column elements, so every t element comes before
                // every c element under the root.
                foreach (Regra_Tabela objTabela in objRegras.Tabelas)
                {
                    // Modo and Sem_Pai are normalized, and only the exact uppercase "I" and "P"
                    // survive, so Modo "i" is sent as "A" and an empty Sem_Pai as "E". Tabela has
                    // no null fallback, so a null name makes the XAttribute constructor throw
                    // ArgumentNullException, which is returned.
                    objXml.Add(new System.Xml.Linq.XElement("t",
                        new System.Xml.Linq.XAttribute("n", objTabela.Tabela),
                        new System.Xml.Linq.XAttribute("o", objTabela.Ordem),
                        new System.Xml.Linq.XAttribute("c", objTabela.Chave ?? string.Empty),
                        new System.Xml.Linq.XAttribute("i", objTabela.Identidade ?? string.Empty),
                        new System.Xml.Linq.XAttribute("a", objTabela.Ativa ? "1" : "0"),
                        new System.Xml.Linq.XAttribute("m", objTabela.Modo == "I" ? "I" : "A"),
                        new System.Xml.Linq.XAttribute("f", objTabela.Filtro ?? string.Empty),
                        new System.Xml.Linq.XAttribute("e", objTabela.Exclui ? "1" : "0"),
                        new System.Xml.Linq.XAttribute("p", objTabela.Sem_Pai == "P" ? "P" : "E")));
                }
                // Column rules keep their text as set, including Regra, with null replaced by an
                // empty string. Geral becomes "1" or "0".
                foreach (Regra_Coluna objColuna in objRegras.Colunas)
                {
                    objXml.Add(new System.Xml.Linq.XElement("c",
                        new System.Xml.Linq.XAttribute("t", objColuna.Tabela ?? string.Empty),
                        new System.Xml.Linq.XAttribute("k", objColuna.Coluna ?? string.Empty),
                        new System.Xml.Linq.XAttribute("g", objColuna.Geral ? "1" : "0"),
                        new System.Xml.Linq.XAttribute("r", objColuna.Regra ?? string.Empty),
                        new System.Xml.Linq.XAttribute("v", objColuna.Valor ?? string.Empty),
                        new System.Xml.Linq.XAttribute("m", objColuna.Motivo ?? string.Empty)));
                }
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Regras_Salvar");
                // Destino_ID comes from the Regras object, so an object built with new Regras()
                // and never filled by Ler_Regras sends 0.
                objSP.Adicionar_Parametro("@Sidt_Id", System.Data.SqlDbType.Int, objRegras.Destino_ID, false);
                objSP.Adicionar_Parametro("@Descricao", System.Data.SqlDbType.VarChar, objRegras.Descricao, true);
                // DisableFormatting writes the XML on one line with no indentation whitespace
                // between elements.
                objSP.Adicionar_Parametro("@Regras", System.Data.SqlDbType.Xml, objXml.ToString(System.Xml.Linq.SaveOptions.DisableFormatting), false);
                // Historico_Ate is an int and is always sent as a value, never as null.
                objSP.Adicionar_Parametro("@Historico_Ate", System.Data.SqlDbType.Int, objRegras.Historico_Ate, false);
                objSP.Adicionar_Parametro("@Tecnico", System.Data.SqlDbType.VarChar, sTecnico, true);
                objConexao.Carregar_Stored_Procedure(objSP, null, cntTimeout_Operacao_Longa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Only the last result set is read as the change list, so the procedure may emit
                // other sets before it, but the change list must stay last. If no result set comes
                // back, Count - 1 is -1, the indexer throws, and the exception is returned.
                var objTabelas = objSP.Retorno_DataSet.Tables;
                foreach (System.Data.DataRow objLinha in objTabelas[objTabelas.Count - 1].Rows)
                {
                    // Each change row carries an action, a table and a detail text, all trimmed by
                    // Texto.
                    listMudancas.Add(new Regra_Mudanca {
                        Acao = Texto(objLinha["acao"]),
                        Tabela = Texto(objLinha["tabela"]),
                        Detalhe = Texto(objLinha["detalhe"]) });
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Sends the destination ID and the technician name. No result is read, so only a returned
        /// exception signals failure.
        /// </summary>
        public static Exception Excluir_Destino(CALTARIX.ConexaoSqlClient objConexao, int iDestino_ID, string sTecnico)
        {
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Destino_Excluir");
                objSP.Adicionar_Parametro("@Sidt_Id", System.Data.SqlDbType.Int, iDestino_ID, false);
                objSP.Adicionar_Parametro("@Tecnico", System.Data.SqlDbType.VarChar, sTecnico, true);
                objConexao.Carregar_Stored_Procedure(objSP, null, cntTimeout_Operacao_Longa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Applies reconciliation to one table of one destination. The results use the same
        /// Reconciliacao_Resultado type and columns as Aplicar_Reconciliacao.
        /// </summary>
        public static Exception Aplicar_Reconciliacao_Tabela(CALTARIX.ConexaoSqlClient objConexao, int iDestino_ID, string sTabela, bool bSo_Incluir, string sTecnico, out List<Reconciliacao_Resultado> listResultado)
        {
            listResultado = new List<Reconciliacao_Resultado>();
            try
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_Alreraismo_Reconciliar");
                objSP.Adicionar_Parametro("@Modo", System.Data.SqlDbType.Char, "A", false);
                objSP.Adicionar_Parametro("@So_Incluir", System.Data.SqlDbType.Bit, bSo_Incluir, false);
                objSP.Adicionar_Parametro("@Detalhe", System.Data.SqlDbType.Bit, false, false);
                objSP.Adicionar_Parametro("@Sidt_Id", System.Data.SqlDbType.Int, iDestino_ID, false);
                objSP.Adicionar_Parametro("@Tabela", System.Data.SqlDbType.NVarChar, sTabela, false);
                objSP.Adicionar_Parametro("@Tecnico", System.Data.SqlDbType.VarChar, sTecnico, true);
                objConexao.Carregar_Stored_Procedure(objSP, null, cntTimeout_Operacao_Longa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // With @Detalhe false, only the first result set is read.
                foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    listResultado.Add(new Reconciliacao_Resultado {
                        Destino = Texto(objLinha["destino"]),
                        Tabela = Texto(objLinha["tabela"]),
                        Gravadas = Numero(objLinha["gravadas"]),
                        Ainda_Faltam = Numero(objLinha["ainda_faltam"]),
                        Ainda_Diferentes = Numero(objLinha["ainda_diferentes"]),
                        Colididas = Numero(objLinha["colididas"]),
                        Sobras = Numero(objLinha["sobras"]),
                        Erro = Texto(objLinha["erro"]) });
                }
                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// Trimming matters because fixed-width CHAR columns come back padded: "I   " becomes "I",
        /// so comparisons such as Modo == "I" work. Null and DBNull both become an empty string.
        /// </summary>
        private static string Texto(object objValor)
        {
            // Comparing with DBNull.Value by == works because DBNull.Value is the single DBNull
            // instance. Trim also removes leading whitespace.
            return objValor == null || objValor == DBNull.Value ? string.Empty : objValor.ToString().Trim();
        }

        /// <summary>
        /// Null and DBNull are false. Bit and numeric values convert directly, with any nonzero
        /// number true. A string must be "True" or "False", or Convert.ToBoolean throws
        /// FormatException.
        /// </summary>
        private static bool Sim(object objValor)
        {
            // && short-circuits, so Convert.ToBoolean is reached only for values that are neither
            // null nor DBNull.
            return objValor != null && objValor != DBNull.Value && Convert.ToBoolean(objValor);
        }

        /// <summary>
        /// Null and DBNull become 0. Convert.ToInt32 rounds decimals to the nearest even integer
        /// (2.5 becomes 2, 3.5 becomes 4) and throws OverflowException outside the int range.
        /// </summary>
        private static int Numero(object objValor)
        {
            // The DBNull test must come first, because Convert.ToInt32(DBNull.Value) throws
            // InvalidCastException rather than returning 0.
            return objValor == null || objValor == DBNull.Value ? 0 : Convert.ToInt32(objValor);
        }

        /// <summary>
        /// One row of the first result set of sp_Alreraismo_Conferir. ID holds sidt_id, the key the
        /// per-destination methods take as iDestino_ID.
        /// </summary>
        public class Destino
        {
            public int ID { get; set; }
            public string Base { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public string Origem_Configurada { get; set; } = string.Empty;
            public string Situacao { get; set; } = string.Empty;
            /// <summary>
            /// Exact, case-sensitive matches. Any other situation text makes both Ligado and
            /// Desligado false.
            /// </summary>
            public bool Ligado => Situacao == "ligado";
            public bool Desligado => Situacao == "desligado";
        }

        /// <summary>
        /// One row of the second result set. It is linked to a Destino only by the text in Destino,
        /// which matches Destino.Base because both come from a column named "destino".
        /// </summary>
        public class Tabela_Destino
        {
            public string Destino { get; set; } = string.Empty;
            /// <summary>
            /// 0 when the procedure returns no order.
            /// </summary>
            public int Ordem { get; set; }
            public string Tabela { get; set; } = string.Empty;
            public bool Ativa { get; set; }
            public string Modo { get; set; } = string.Empty;
            /// <summary>
            /// Only "I" reads as insert-only. Every other value, including an empty one, is
            /// described as insert and update, matching how Salvar_Regras sends it.
            /// </summary>
            public string Modo_Descricao => Modo == "I" ? "só inclui" : "inclui e altera";
            public bool Exclui { get; set; }
            public string Sem_Pai { get; set; } = string.Empty;
            public string Filtro { get; set; } = string.Empty;
            public bool Existe_Origem { get; set; }
            public bool Existe_Destino { get; set; }
            public bool Trigger_Gravacao { get; set; }
            public bool Trigger_Exclusao { get; set; }
            public string Outros_Triggers { get; set; } = string.Empty;
            public string Colunas_So_Origem { get; set; } = string.Empty;
            public string Colunas_So_Destino { get; set; } = string.Empty;
            public string Excecoes { get; set; } = string.Empty;
        }

        /// <summary>
        /// One row of the third result set of sp_Alreraismo_Conferir, linked to its destination by
        /// name.
        /// </summary>
        public class Login_Acesso
        {
            public string Destino { get; set; } = string.Empty;
            public string Login { get; set; } = string.Empty;
            public string Acesso { get; set; } = string.Empty;
            /// <summary>
            /// Depends on the exact text the procedure returns, and any change in wording or case
            /// makes this false.
            /// </summary>
            public bool Sem_Acesso => Acesso == "SEM ACESSO AO DESTINO";
        }

        /// <summary>
        /// One row from sp_Alreraismo_Validar. Nivel is kept as raw text and is not checked against
        /// fixed values.
        /// </summary>
        public class Problema
        {
            public string Nivel { get; set; } = string.Empty;
            public string Destino { get; set; } = string.Empty;
            public string Tabela { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
        }

        /// <summary>
        /// All four lists start empty and are never null, even when the engine is missing or a read
        /// fails halfway.
        /// </summary>
        public class Situacao
        {
            public bool Motor_Instalado { get; set; }
            public string Base { get; set; } = string.Empty;
            public List<Destino> Destinos { get; set; } = new List<Destino>();
            public List<Tabela_Destino> Tabelas { get; set; } = new List<Tabela_Destino>();
            public List<Login_Acesso> Logins { get; set; } = new List<Login_Acesso>();
            public List<Problema> Problemas { get; set; } = new List<Problema>();
        }

        /// <summary>
        /// One row from Ler_Origens, with every text trimmed and null flags read as false.
        /// </summary>
        public class Origem
        {
            public string Base_Origem { get; set; } = string.Empty;
            public string Tabela { get; set; } = string.Empty;
            public string Situacao { get; set; } = string.Empty;
            public string Modo { get; set; } = string.Empty;
            public bool Exclui { get; set; }
        }

        /// <summary>
        /// Shared by Ler_Diferencas and Ler_Diferencas_Tabela, which read the same summary columns.
        /// </summary>
        public class Diferenca_Resumo
        {
            public string Destino { get; set; } = string.Empty;
            public string Tabela { get; set; } = string.Empty;
            public int Faltam { get; set; }
            public int Diferentes { get; set; }
            public int Colididas { get; set; }
            public int Sobras { get; set; }
            public string Erro { get; set; } = string.Empty;
            /// <summary>
            /// Sobras is left out of the test, so a row with Faltam 0, Diferentes 0, Colididas 0,
            /// Sobras 5 and no error reports no difference. Erro has been trimmed by Texto, so a
            /// blank error counts as none.
            /// </summary>
            public bool Tem_Diferenca => Faltam + Diferentes + Colididas > 0 || Erro != string.Empty;
        }

        /// <summary>
        /// A per-record row that comes only from the second result set of Ler_Diferencas.
        /// </summary>
        public class Diferenca_Registro
        {
            public string Destino { get; set; } = string.Empty;
            public string Tabela { get; set; } = string.Empty;
            public string Situacao { get; set; } = string.Empty;
            public string Chave { get; set; } = string.Empty;
            public string Colunas { get; set; } = string.Empty;
        }

        /// <summary>
        /// One history row from Ler_Historico. Data is whatever Convert.ToDateTime produced from
        /// sihi_data.
        /// </summary>
        public class Historico
        {
            public int ID { get; set; }
            public DateTime Data { get; set; }
            public string Tecnico { get; set; } = string.Empty;
            public string Estacao { get; set; } = string.Empty;
            public string Acao { get; set; } = string.Empty;
            public string Destino { get; set; } = string.Empty;
            public string Tabela { get; set; } = string.Empty;
            public string Detalhe { get; set; } = string.Empty;
        }

        /// <summary>
        /// One row from Ler_Modelos.
        /// </summary>
        public class Modelo
        {
            public string Nome { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            /// <summary>
            /// Objects of this type display as their Nome wherever ToString is used.
            /// </summary>
            public override string ToString() => Nome;
        }

        /// <summary>
        /// Shared by both Aplicar methods. It has no Tem_Diferenca property, so callers compare the
        /// counts themselves.
        /// </summary>
        public class Reconciliacao_Resultado
        {
            public string Destino { get; set; } = string.Empty;
            public string Tabela { get; set; } = string.Empty;
            public int Gravadas { get; set; }
            public int Ainda_Faltam { get; set; }
            public int Ainda_Diferentes { get; set; }
            public int Colididas { get; set; }
            public int Sobras { get; set; }
            public string Erro { get; set; } = string.Empty;
        }

        /// <summary>
        /// One row of the last result set of Recriar_Triggers.
        /// </summary>
        public class Trigger_Resultado
        {
            public string Tabela { get; set; } = string.Empty;
            public string Trigger { get; set; } = string.Empty;
            public string Acao { get; set; } = string.Empty;
        }
        /// <summary>
        /// Filled from the second result set of Ler_Regras and sent as a t element by
        /// Salvar_Regras.
        /// </summary>
        public class Regra_Tabela
        {
            public string Tabela { get; set; } = string.Empty;
            /// <summary>
            /// These defaults ("A" for Modo, "E" for Sem_Pai, active) are the same values
            /// Salvar_Regras sends for anything unrecognized, so a new rule saves as
            /// insert-and-update.
            /// </summary>
            public bool Ativa { get; set; } = true;
            public string Modo { get; set; } = "A";
            public string Filtro { get; set; } = string.Empty;
            public bool Exclui { get; set; }
            public string Sem_Pai { get; set; } = "E";
            public int Ordem { get; set; }
            public string Chave { get; set; } = string.Empty;
            public string Identidade { get; set; } = string.Empty;
            /// <summary>
            /// Read by Ler_Regras but not written to the XML by Salvar_Regras, so changing it has
            /// no effect on what is saved.
            /// </summary>
            public int Outros_Destinos { get; set; }
        }
        /// <summary>
        /// Filled from the third result set of Ler_Regras and sent as a c element by Salvar_Regras.
        /// </summary>
        public class Regra_Coluna
        {
            public string Tabela { get; set; } = string.Empty;
            public string Coluna { get; set; } = string.Empty;
            public bool Geral { get; set; }
            /// <summary>
            /// "I" applies only to rules created in code. Values read by Ler_Regras replace it,
            /// even with an empty string.
            /// </summary>
            public string Regra { get; set; } = "I";
            public string Valor { get; set; } = string.Empty;
            public string Motivo { get; set; } = string.Empty;
        }
        /// <summary>
        /// Base, Destino_Ativo, Alreraismo_Ligado and Colunas_Comuns are filled by Ler_Regras but
        /// not sent by Salvar_Regras, which uses only Destino_ID, Descricao, Historico_Ate, Tabelas
        /// and Colunas.
        /// </summary>
        public class Regras
        {
            public int Destino_ID { get; set; }
            public string Base { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public bool Destino_Ativo { get; set; }
            public int Historico_Ate { get; set; }
            public bool Alreraismo_Ligado { get; set; }
            public List<Regra_Tabela> Tabelas { get; set; } = new List<Regra_Tabela>();
            public List<Regra_Coluna> Colunas { get; set; } = new List<Regra_Coluna>();
            /// <summary>
            /// The ordinal ignore-case comparer is what makes the grouping in Ler_Regras merge
            /// table names that differ only in case.
            /// </summary>
            public Dictionary<string, List<string>> Colunas_Comuns { get; set; } = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        }
        /// <summary>
        /// One row from Ler_Tabelas_Disponiveis, with its flags read as false when null.
        /// </summary>
        public class Tabela_Disponivel
        {
            public int Ordem { get; set; }
            public string Tabela { get; set; } = string.Empty;
            public string Chave_Primaria { get; set; } = string.Empty;
            public string Chave { get; set; } = string.Empty;
            public string Identidade { get; set; } = string.Empty;
            public bool Ja_Definida { get; set; }
            public bool Chave_Automatica { get; set; }
        }
        /// <summary>
        /// One row of the last result set of Salvar_Regras.
        /// </summary>
        public class Regra_Mudanca
        {
            public string Acao { get; set; } = string.Empty;
            public string Tabela { get; set; } = string.Empty;
            public string Detalhe { get; set; } = string.Empty;
        }
    }
}
