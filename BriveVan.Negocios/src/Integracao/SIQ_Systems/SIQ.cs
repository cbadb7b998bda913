/*
 * Connects the program to the SIQ integration database. Its public readers apply and test
 * synonyms, list and read the SIQ_MURO_ synonym tables, and read the integration log; each opens
 * its own ConexaoSqlClient from myString_Conexao and closes it in finally. The overrides plug into
 * Integracao_Base by supplying the step list and the log, lock, export and mirror procedures, and
 * they reuse the connection they are handed. Each step locks its interface, runs
 * sp_<Interface>_Exportar or, for SIQ_DECISAO_USO_RECEBIMENTO, hands off to
 * SIQ_Decisao_Uso_Recebimento, then releases the lock. That class validates each SIQ usage
 * decision against the lot's quarantine balance and releases the approved and rejected quantities
 * in one transaction per row, deferring later rows of any lot that could not be applied.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.SqlClient;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Integracao.SIQ_Systems
{
    public class SIQ : Integracao_Base
    {
        public SIQ(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {

        }

        /// <summary>
        /// SqlException number that Aplicar_Configuracao treats as a rule refusal rather than a
        /// failure.
        /// </summary>
        private const int cntErro_Regra_SP = 53101;
        /// <summary>
        /// Runs sp_SIQ_Sinonimos_Aplicar and returns null on success. A SqlException numbered
        /// cntErro_Regra_SP comes back as a returned MensagemInformativa_Exception carrying the
        /// server message, so the caller shows it instead of catching it. Any other exception is
        /// rethrown by the bare throw with its stack intact.
        /// </summary>
        public Exception Aplicar_Configuracao()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                objConexao.Executar_Stored_Procedure(new Stored_Procedure("sp_SIQ_Sinonimos_Aplicar"));

                return null;
            }
            catch (Exception ex)
            {
                //Exceção escrita para ser usada na integração
                SqlException exSQL = ex as SqlException;
                if (exSQL != null && exSQL.Number == SIQ.cntErro_Regra_SP)
                    return new MensagemInformativa_Exception(ex.Message);

                throw;
            }
            finally
            {
                // The connection is closed only when it was created and is still open, so a
                // failure in the constructor leaves nothing to close.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        // ReSharper disable once UnusedMember.Global - public method not used in solution - will be used in integration from SIQSystems
        public DataTable Testar_Conexao()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                // Returns the first table of the procedure's result. There is no catch, so errors
                // reach the caller after the connection is closed.
                Stored_Procedure objSP = new Stored_Procedure("sp_SIQ_Sinonimos_Testar");
                objConexao.Carregar_Stored_Procedure(objSP);
                // Tables[0] requires the procedure to return at least one result set.
                return objSP.Retorno_DataSet.Tables[0];
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Lists every synonym whose name starts with SIQ_MURO_, with the last part of its target
        /// name as tabela and the full target as destino, sorted by tabela.
        /// </summary>
        public DataSet Pegar_Lista_Tabelas()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                StringBuilder sSQL = new StringBuilder();
                // PARSENAME(..., 1) takes the rightmost part of a multipart name, so a target
                // [Base].[dbo].[Produto] yields Produto.
                sSQL.AppendLine("SELECT name AS sinonimo, PARSENAME(base_object_name, 1) AS tabela, base_object_name AS destino");
                sSQL.AppendLine("FROM sys.synonyms");
                // The brackets make each underscore literal; a bare _ in LIKE matches any single
                // character, so a name like SIQAMUROB would also match.
                sSQL.AppendLine("WHERE name LIKE 'SIQ[_]MURO[_]%'");
                sSQL.AppendLine("ORDER BY tabela");

                return objConexao.Carregar_DataSet(sSQL.ToString());
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Accepts only SIQ_MURO_ followed by letters, digits and underscores, so the synonym name
        /// cannot carry brackets, quotes or spaces into the SQL text built below.
        /// </summary>
        private static readonly Regex myNome_Sinonimo = new Regex(@"^SIQ_MURO_[A-Za-z0-9_]+$");
        /// <summary>
        /// Returns the rows of one SIQ_MURO_ synonym, in descending order of its first column,
        /// limited to iLimite rows unless iLimite is zero.
        /// </summary>
        public DataSet Pegar_Dados_Tabela(string sSinonimo, int iLimite)
        {
            // The name is concatenated into the query, so it must pass myNome_Sinonimo first. Null
            // is rejected here too because Regex.IsMatch throws on null input.
            if (sSinonimo == null || !myNome_Sinonimo.IsMatch(sSinonimo))
                throw new ArgumentException("Tabela do SIQ inválida: " + sSinonimo, "sSinonimo");

            if (iLimite < 0)
                throw new ArgumentOutOfRangeException("iLimite");

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                // Zero means no limit. iLimite 0 gives SELECT * FROM dbo.[SIQ_MURO_X] ORDER BY 1
                // DESC, while 50 gives SELECT TOP (50) * FROM dbo.[SIQ_MURO_X] ORDER BY 1 DESC.
                string sTop = iLimite == 0 ? string.Empty : string.Format("TOP ({0}) ", iLimite);

                // ORDER BY 1 sorts by whatever the first column of the synonym's target is.
                return objConexao.Carregar_DataSet("SELECT " + sTop + "* FROM dbo.[" + sSinonimo + "] ORDER BY 1 DESC");
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        public DataTable Pegar_Log()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                // Same pattern as Testar_Conexao: the procedure runs without parameters and the
                // first table of its result is returned.
                Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Sinc_SIQ_Log_Carregar_LOG");

                objConexao.Carregar_Stored_Procedure(objSP);
                return objSP.Retorno_DataSet.Tables[0];
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
        public DataTable Pegar_Log_Detalhe(int iID_Log)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Sinc_SIQ_Log_Carregar_LOG_Detalhe");

                // Limits the detail rows to the log entry iID_Log; otherwise the load matches
                // Pegar_Log.
                objSP.Adicionar_Parametro("@cpdlgd_cpdlog_id", SqlDbType.Int, iID_Log, false);

                objConexao.Carregar_Stored_Procedure(objSP);
                return objSP.Retorno_DataSet.Tables[0];
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        #region Integracao_Base

        protected override string Nome_Sistema { get { return "SIQ"; } }
        /// <summary>
        /// Builds a new array on each read. The Interface codes are the keys Executar_Etapa uses to
        /// choose what to run; for example, SIQ_PRODUTO runs sp_SIQ_PRODUTO_Exportar. The last code
        /// matches both the literal Executar_Etapa tests and
        /// SIQ_Decisao_Uso_Recebimento.cntInterface.
        /// </summary>
        protected override IList<Etapa> Etapas { get { return new Etapa[]
        {
            new Etapa("SIQ_PRODUTO", Idiomas.Mensagens.SIQ_Etapa_Produto),
            new Etapa("SIQ_FORNECEDOR", Idiomas.Mensagens.SIQ_Etapa_Fornecedor),
            new Etapa("SIQ_CLIENTE", Idiomas.Mensagens.SIQ_Etapa_Cliente),
            new Etapa("SIQ_PEDIDO_COMPRA", Idiomas.Mensagens.SIQ_Etapa_Pedido_Compra),
            new Etapa("SIQ_RECEBIMENTO", Idiomas.Mensagens.SIQ_Etapa_Recebimento),
            new Etapa("SIQ_DECISAO_USO_RECEBIMENTO", Idiomas.Mensagens.SIQ_Etapa_Decisao_Uso_Recebimento)
        }; } }

        protected override string Nome_Passo_Final { get { return Idiomas.Mensagens.SIQ_Etapa_Espelho; } }

        protected override int Log_Iniciar(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_SIQ_Log_Iniciar");
            objSP.Adicionar_Parametro("@siql_sessa_id", SqlDbType.Int, this.mySessao.ID, false);
            objSP.Adicionar_Parametro_Retorno("@siql_id", SqlDbType.Int);
            objConexao.Executar_Stored_Procedure(objSP);
            return Convert.ToInt32(objSP.Retorno_Valor);
        }

        protected override int Log_Etapa_Iniciar(ConexaoSqlClient objConexao, int iID_Log, Etapa objEtapa)
        {
            Stored_Procedure objSPLogEtapaIniciar = new Stored_Procedure("sp_SIQ_Log_Etapa_Iniciar");
            objSPLogEtapaIniciar.Adicionar_Parametro("@siqe_siql_id", SqlDbType.Int, iID_Log, false);
            objSPLogEtapaIniciar.Adicionar_Parametro("@siqe_interface", SqlDbType.VarChar, objEtapa.Interface, false);
            objSPLogEtapaIniciar.Adicionar_Parametro_Retorno("@siqe_id", SqlDbType.Int);
            objConexao.Executar_Stored_Procedure(objSPLogEtapaIniciar);
            return Convert.ToInt32(objSPLogEtapaIniciar.Retorno_Valor);
        }

        /// <summary>
        /// SqlException number that Traduzir_Recusa turns into an informative message about a load
        /// already in progress.
        /// </summary>
        private const int cntErro_Carga_Em_Andamento = 53102;
        /// <summary>
        /// Runs one step between a lock and a release on the step's interface code.
        /// </summary>
        protected override void Executar_Etapa(ConexaoSqlClient objConexao, int iID_Etapa, Etapa objEtapa)
        {
            bool bCargaTravada = false;
            try
            {
                //muro 1032 Alteracao_Temp_26112025_Inicio
                Stored_Procedure objSPCargaTravar = new Stored_Procedure("sp_SIQ_Carga_Travar");
                objSPCargaTravar.Adicionar_Parametro("@interface", SqlDbType.VarChar, objEtapa.Interface, false);
                objConexao.Executar_Stored_Procedure(objSPCargaTravar);
                // Set only after the lock call returns, so if locking fails (for example with
                // cntErro_Carga_Em_Andamento) the finally block does not release a lock this call
                // never took.
                bCargaTravada = true;
                //muro 1032 Alteracao_Temp_26112025_Fim

                if (objEtapa.Interface == "SIQ_DECISAO_USO_RECEBIMENTO")
                {
                    // The usage-decision step is handled in code rather than by an export
                    // procedure. The return still passes through finally, so the lock is released.
                    new SIQ_Decisao_Uso_Recebimento(this.mySessao).Executar(objConexao, iID_Etapa);
                    return;
                }

                // The procedure name is built from the interface code; for example, SIQ_CLIENTE
                // becomes sp_SIQ_CLIENTE_Exportar. Every step code other than the decision step
                // therefore needs a matching procedure.
                Stored_Procedure objSP = new Stored_Procedure("sp_" + objEtapa.Interface + "_Exportar");
                objSP.Adicionar_Parametro("@siqe_id", SqlDbType.Int, iID_Etapa, false);

                objConexao.Executar_Stored_Procedure(objSP);
            }
            finally
            {
                // If the step threw, the release still runs before the exception leaves. If the
                // release itself throws, its exception replaces the step's.
                if (bCargaTravada)
                {
                    Stored_Procedure objSPCargaLiberar = new Stored_Procedure("sp_SIQ_Carga_Liberar");
                    objSPCargaLiberar.Adicionar_Parametro("@interface", SqlDbType.VarChar, objEtapa.Interface, false);
                    objConexao.Executar_Stored_Procedure(objSPCargaLiberar);
                }
            }
        }

        /// <summary>
        /// Stores only the exception message against the step entry; the stack trace is not
        /// recorded.
        /// </summary>
        protected override void Log_Etapa_Erro(ConexaoSqlClient objConexao, int iID_Etapa, Exception ex)
        {
            Stored_Procedure objSPLogEtapaErro = new Stored_Procedure("sp_SIQ_Log_Etapa_Erro");
            objSPLogEtapaErro.Adicionar_Parametro("@siqe_id", SqlDbType.Int, iID_Etapa, false);
            objSPLogEtapaErro.Adicionar_Parametro("@siqe_mensagem", SqlDbType.NVarChar, ex.Message, false);
            objConexao.Executar_Stored_Procedure(objSPLogEtapaErro);
        }

        protected override void Log_Finalizar(ConexaoSqlClient objConexao, int iID_Log)
        {
            Stored_Procedure objSPLogFinalizar = new Stored_Procedure("sp_SIQ_Log_Finalizar");
            objSPLogFinalizar.Adicionar_Parametro("@siql_id", SqlDbType.Int, iID_Log, false);
            objConexao.Executar_Stored_Procedure(objSPLogFinalizar);
        }

        /// <summary>
        /// Mirrors the log through sp_SIQ_Log_Espelhar. A failure there is caught and its message
        /// stored on the log through sp_SIQ_Log_Espelho_Erro instead of propagating, but a failure
        /// of that second call does propagate.
        /// </summary>
        protected override void Executar_Passo_Final(ConexaoSqlClient objConexao, int iID_Log)
        {
            try
            {
                Stored_Procedure objSPLogEspelhar_v2 = new Stored_Procedure("sp_SIQ_Log_Espelhar");
                objSPLogEspelhar_v2.Adicionar_Parametro("@siql_id", SqlDbType.Int, iID_Log, false);
                objConexao.Executar_Stored_Procedure(objSPLogEspelhar_v2);
            }
            catch (Exception ex)
            {
                Stored_Procedure objSPLogEspelhar_v2_Erro = new Stored_Procedure("sp_SIQ_Log_Espelho_Erro");
                objSPLogEspelhar_v2_Erro.Adicionar_Parametro("@siql_id", SqlDbType.Int, iID_Log, false);
                objSPLogEspelhar_v2_Erro.Adicionar_Parametro("@siql_espelho_erro", SqlDbType.NVarChar, ex.Message, false);
                objConexao.Executar_Stored_Procedure(objSPLogEspelhar_v2_Erro);
            }
        }

        //Muro 1032 Alteracao_Temp_26112025_Inicio
        protected override Exception Traduzir_Recusa(SqlException exSQL)
        {
            // Wraps the server text in an informative exception for the in-progress number and
            // returns null for every other number.
            if (exSQL.Number == cntErro_Carga_Em_Andamento)
                return new MensagemInformativa_Exception(exSQL.Message);

            return null;
        }
        //Muro 1032 Alteracao_Temp_26112025_Fim

        #endregion Integracao_Base
    }

    //Muro 1032 Alteracao_Temp_26112025_Inicio
    /// <summary>
    /// Aplica, dentro do processamento mestre, os ajustes de almoxarifado enviados pelo SIQ.
    /// </summary>
    internal class SIQ_Decisao_Uso_Recebimento
    {
        /// <summary>
        /// Interface code written with each read record; it equals the step code that routes
        /// processing here.
        /// </summary>
        internal const string cntInterface = "SIQ_DECISAO_USO_RECEBIMENTO";
        private const int cntLimite = 1000;
        /// <summary>
        /// Maximum length of the observation text; longer text is cut to its first 200 characters.
        /// </summary>
        private const int cntTamanho_Observacoes = 200;

        /// <summary>
        /// Fixed pt-BR culture for messages and numbers, so 2.5 prints as 2,5 whatever the thread
        /// culture is.
        /// </summary>
        private static readonly System.Globalization.CultureInfo myCultura_Muro =
            new System.Globalization.CultureInfo("pt-BR");

        /// <summary>
        /// Session passed to the quarantine calls that perform the write-off and releases.
        /// </summary>
        private readonly BriveVan.Objetos.clsSessao mySessao;

        internal SIQ_Decisao_Uso_Recebimento(clsSessao objSessao)
        {
            this.mySessao = objSessao;
        }

        /// <summary>
        /// Processes one batch of decisions for step iID_Etapa. It then records on the step the
        /// counts of applied, failed and deferred rows, plus the joined deferral messages.
        /// </summary>
        internal void Executar(ConexaoSqlClient objConexao, int iID_Etapa)
        {
            int iAplicadas = 0;
            int iErros = 0;
            int iAdiadas = 0;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Holds the lots with a deferred row in this run, compared ignoring case. It lives
            // only for this call, so nothing carries over to the next run.
            System.Collections.Generic.HashSet<string> tLotesAdiados =
                new System.Collections.Generic.HashSet<string>(System.StringComparer.OrdinalIgnoreCase);

            // A blank value after trimming means no almoxarifado for rejected stock, and every row
            // with a rejected quantity is then deferred.
            string sAlmoxarifado_Reprovado =
                clsParametro.Pegar(objConexao, "ERP_SIQ_ALMX_REPROVADO", "").Valor.Trim();

            Stored_Procedure objSP = new Stored_Procedure("sp_SIQ_DECISAO_USO_RECEBIMENTO_Pegar");
            objSP.Adicionar_Parametro("@limite", SqlDbType.Int, SIQ_Decisao_Uso_Recebimento.cntLimite, false);
            objConexao.Carregar_Stored_Procedure(objSP);

            // Rows are handled in the order the procedure returns them, which the per-lot deferral
            // depends on.
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                int iID = Convert.ToInt32(dr["ID"]);
                string sLote = dr["LOTE_INTERNO"].ToString();

                // Rows already read are only marked with the outcome they carry and counted; no
                // stock change is applied again.
                if (Convert.ToBoolean(dr["JA_LIDA"]))
                {
                    bool bErro = Convert.ToBoolean(dr["LIDA_ERRO"]);
                    // A null LIDA_DESCRICAO is passed as null, so _Marcar sends DBNull.
                    SIQ_Decisao_Uso_Recebimento._Marcar(objConexao, iID, bErro,
                        dr["LIDA_DESCRICAO"] == DBNull.Value ? null : dr["LIDA_DESCRICAO"].ToString());

                    if (bErro)
                        iErros++;
                    else
                        iAplicadas++;

                    continue;
                }

                //Se uma linha anterior do mesmo lote foi adiada, não pode haver ajuste fora de ordem.
                if (sLote != string.Empty && tLotesAdiados.Contains(sLote))
                {
                    SIQ_Decisao_Uso_Recebimento._Adiar(sb, ref iAdiadas, iID, sLote,
                        Idiomas.Mensagens.SIQ_Decisao_Adiada_Lote_Anterior);
                    continue;
                }

                decimal dAprovada, dReprovada;
                string sItem_Nota_Pkey, sProblema;
                bool bRequisito_Inspecao;
                // Rows that fail _Validar are registered and marked as errors rather than
                // deferred, and they do not block later rows of the same lot.
                string sErro = _Validar(objConexao, dr, out dAprovada, out dReprovada,
                    out sItem_Nota_Pkey, out bRequisito_Inspecao);
                if (sErro != null)
                {
                    _Devolver_Erro(objConexao, iID_Etapa, iID, sErro);
                    iErros++;
                    continue;
                }

                //Sem almoxarifado de reprovados configurado, a parcela reprovada não tem destino e o lote fica adiado.
                if (dReprovada > decimal.Zero && sAlmoxarifado_Reprovado == string.Empty)
                {
                    // Blocks the lot so that its later rows wait behind this one.
                    tLotesAdiados.Add(sLote);
                    SIQ_Decisao_Uso_Recebimento._Adiar(sb, ref iAdiadas, iID, sLote,
                        string.Format(Idiomas.Mensagens.SIQ_Decisao_Sem_Almoxarifado_Reprovado, "ERP_SIQ_ALMX_REPROVADO"));
                    continue;
                }

                // For example, ID 42 with PROBLEMA ' avaria na caixa ' gives 'SIQ 42: avaria na
                // caixa'.
                sProblema = string.Format(SIQ_Decisao_Uso_Recebimento.myCultura_Muro,
                    "SIQ {0}: {1}", iID, dr["PROBLEMA"].ToString().Trim());
                if (sProblema.Length > SIQ_Decisao_Uso_Recebimento.cntTamanho_Observacoes)
                    sProblema = sProblema.Substring(0, SIQ_Decisao_Uso_Recebimento.cntTamanho_Observacoes);

                // Sem requisito de inspeção, a camada de quarentena não tem nota de inspeção para baixar.
                string sNota_Pkey = bRequisito_Inspecao ? dr["fiin_pkey"].ToString() : string.Empty;
                // _Liberar returns an exception only for an informative refusal, after rolling its
                // transaction back. Any other failure is thrown and ends the whole step.
                Exception exLiberacao = this._Liberar(objConexao, iID_Etapa, iID, sItem_Nota_Pkey, sNota_Pkey,
                    sLote, dAprovada, dReprovada, sAlmoxarifado_Reprovado, sProblema);

                if (exLiberacao != null)
                {
                    // sLote is non-empty here because _Validar rejects empty lots, so the set gets
                    // a real key.
                    tLotesAdiados.Add(sLote);
                    SIQ_Decisao_Uso_Recebimento._Adiar(sb, ref iAdiadas, iID, sLote, exLiberacao.Message);
                    continue;
                }

                // The row is marked only after _Liberar has committed its releases and the read
                // record.
                SIQ_Decisao_Uso_Recebimento._Marcar(objConexao, iID, false, null);
                iAplicadas++;
            }

            // Every fetched row lands in exactly one count. For example, 10 rows with 6 applied, 1
            // error and 3 deferred send 6, 1 and 3, and the deferral reasons are joined by ' | '
            // into @siqe_mensagem.
            Stored_Procedure objSPFinalizar = new Stored_Procedure("sp_SIQ_Log_Etapa_Leitura_Finalizar");
            objSPFinalizar.Adicionar_Parametro("@siqe_id", SqlDbType.Int, iID_Etapa, false);
            objSPFinalizar.Adicionar_Parametro("@aplicadas", SqlDbType.Int, iAplicadas, false);
            objSPFinalizar.Adicionar_Parametro("@erros", SqlDbType.Int, iErros, false);
            objSPFinalizar.Adicionar_Parametro("@adiadas", SqlDbType.Int, iAdiadas, false);
            objSPFinalizar.Adicionar_Parametro("@siqe_mensagem", SqlDbType.NVarChar, sb.ToString(), false);
            objConexao.Executar_Stored_Procedure(objSPFinalizar);
        }

        /// <summary>
        /// Checks one row in a fixed order and returns the first failing message, or null when the
        /// row can be applied. Quantities and item key are filled before any check, and
        /// bRequisito_Inspecao stays false unless every check passes.
        /// </summary>
        private string _Validar(ConexaoSqlClient objConexao, DataRow dr, out decimal dAprovada,
            out decimal dReprovada, out string sItem_Nota_Pkey, out bool bRequisito_Inspecao)
        {
            bRequisito_Inspecao = false;
            dAprovada = dr["QUANTIDADE_APROVADA"] == DBNull.Value
                ? decimal.Zero : Convert.ToDecimal(dr["QUANTIDADE_APROVADA"]);
            dReprovada = dr["QUANTIDADE_REPROVADA"] == DBNull.Value
                ? decimal.Zero : Convert.ToDecimal(dr["QUANTIDADE_REPROVADA"]);
            sItem_Nota_Pkey = dr["fiit_pkey"] == DBNull.Value ? string.Empty : dr["fiit_pkey"].ToString();

            // The operation is trimmed and upper-cased, so ' i ' counts as I; anything else is
            // rejected.
            string sOperacao = dr["OPERACAO"].ToString().Trim().ToUpperInvariant();
            string sLote = dr["LOTE_INTERNO"].ToString();

            if (sOperacao != "I")
                return SIQ_Decisao_Uso_Recebimento._Texto_Muro("SIQ_Decisao_Erro_Operacao", sOperacao);

            if (sLote == string.Empty)
                return SIQ_Decisao_Uso_Recebimento._Texto_Muro("SIQ_Decisao_Erro_Lote_Vazio");

            // Both quantities must be non-negative and sum above zero. 0 and 0 fails, as does 5
            // and -1, while 0 and 4 passes.
            if (dAprovada < decimal.Zero || dReprovada < decimal.Zero ||
                dAprovada + dReprovada <= decimal.Zero)
                return SIQ_Decisao_Uso_Recebimento._Texto_Muro("SIQ_Decisao_Erro_Quantidade",
                    SIQ_Decisao_Uso_Recebimento._Numero(dAprovada),
                    SIQ_Decisao_Uso_Recebimento._Numero(dReprovada));

            // An empty or null ESTADO is reported as a lot not found, and D gets the reversed-lot
            // message.
            string sEstado = dr["ESTADO"] == DBNull.Value ? string.Empty : dr["ESTADO"].ToString();
            if (sEstado == string.Empty)
                return SIQ_Decisao_Uso_Recebimento._Texto_Muro("SIQ_Decisao_Erro_Lote_Nao_Localizado", sLote);

            if (sEstado == "D")
                return SIQ_Decisao_Uso_Recebimento._Texto_Muro("SIQ_Decisao_Erro_Lote_Estornado", sLote);

            Estoque.Quarentena.Lote_Quarentena objQuarentena;
            // A lookup failure is thrown rather than returned as a row error, so it stops the step
            // instead of marking the row.
            Exception exSaldo = Estoque.Quarentena.Pegar_Lote_Item_Nota(sItem_Nota_Pkey, sLote,
                out objQuarentena, objConexao);
            if (exSaldo != null)
                throw exSaldo;

            // A missing quarantine lot counts as zero balance, and since the sum is already above
            // zero it always fails the next check, so objQuarentena is non-null when
            // Requisito_Inspecao is read. For example, 8 approved plus 3 rejected against 10
            // pending fails with 11 over 10.
            decimal dSaldo = objQuarentena == null ? decimal.Zero : objQuarentena.Pendente;
            if (dAprovada + dReprovada > dSaldo)
                return SIQ_Decisao_Uso_Recebimento._Texto_Muro("SIQ_Decisao_Erro_Sem_Saldo",
                    sLote, SIQ_Decisao_Uso_Recebimento._Numero(dAprovada),
                    SIQ_Decisao_Uso_Recebimento._Numero(dReprovada),
                    SIQ_Decisao_Uso_Recebimento._Numero(dAprovada + dReprovada),
                    SIQ_Decisao_Uso_Recebimento._Numero(dSaldo));

            bRequisito_Inspecao = objQuarentena.Requisito_Inspecao;

            return null;
        }

        /// <summary>
        /// Applies one decision inside a single transaction: the inspection write-off when a note
        /// key is given, the approved release, the rejected release, then the read record. On
        /// success it commits and returns null.
        /// </summary>
        private Exception _Liberar(ConexaoSqlClient objConexao, int iID_Etapa, int iID,
            string sItem_Nota_Pkey, string sNota_Pkey, string sLote,
            decimal dAprovada, decimal dReprovada, string sAlmoxarifado_Reprovado, string sObservacoes)
        {
            objConexao.Transacao_Begin();
            try
            {
                if (sNota_Pkey != string.Empty)
                {
                    Exception exInspecao = Estoque.Quarentena.Baixar_Requisito_Inspecao(
                        this.mySessao, sNota_Pkey, string.Empty, sObservacoes, objConexao);
                    if (exInspecao != null)
                        return _Desfazer_Recusa(objConexao, exInspecao);
                }

                // Approved stock is released with an empty destination key, while the rejected
                // part goes to sAlmoxarifado_Reprovado. For example, 8 approved and 2 rejected
                // make two releases, of 8 and of 2.
                if (dAprovada > decimal.Zero)
                {
                    Exception exAprovada = Estoque.Quarentena.Liberar(this.mySessao,
                        new Estoque.Quarentena.Liberacao
                        {
                            Origem = Estoque.Quarentena.eOrigem.Nota_Fiscal_Terceiros,
                            Item_Nota_Pkey = sItem_Nota_Pkey,
                            Lote = sLote,
                            Quantidade = dAprovada,
                            Almoxarifado_Destino_Pkey = string.Empty,
                            Observacoes = sObservacoes,
                            Pela_Integracao_SIQ = true
                        }, out Guid _, objConexao);

                    if (exAprovada != null)
                        return _Desfazer_Recusa(objConexao, exAprovada);
                }

                if (dReprovada > decimal.Zero)
                {
                    Exception exReprovada = Estoque.Quarentena.Liberar(this.mySessao,
                        new Estoque.Quarentena.Liberacao
                        {
                            Origem = Estoque.Quarentena.eOrigem.Nota_Fiscal_Terceiros,
                            Item_Nota_Pkey = sItem_Nota_Pkey,
                            Lote = sLote,
                            Quantidade = dReprovada,
                            Almoxarifado_Destino_Pkey = sAlmoxarifado_Reprovado,
                            Observacoes = sObservacoes,
                            Pela_Integracao_SIQ = true
                        }, out Guid _, objConexao);

                    if (exReprovada != null)
                        return _Desfazer_Recusa(objConexao, exReprovada);
                }

                // The read record is written inside the transaction, so it commits only together
                // with the releases.
                SIQ_Decisao_Uso_Recebimento._Registrar(objConexao, iID_Etapa, iID, false, null);
                objConexao.Transacao_Commit(false);
                return null;
            }
            catch
            {
                // When _Desfazer_Recusa has already rolled back and thrown, the Em_Transacao check
                // prevents a second rollback here.
                if (objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                throw;
            }
        }

        /// <summary>
        /// Rolls back every change made so far in _Liberar, so a refused rejected-part release does
        /// not leave the approved part applied.
        /// </summary>
        private static Exception _Desfazer_Recusa(ConexaoSqlClient objConexao, Exception ex)
        {
            if (objConexao.Em_Transacao)
                objConexao.Transacao_Rollback();

            // A recusa informativa volta como retorno; outra exceção interrompe a Etapa.
            if (ex is MensagemInformativa_Exception)
                return ex;

            throw ex;
        }

        /// <summary>
        /// Writes the error read record and then marks the row, both outside any transaction.
        /// </summary>
        private void _Devolver_Erro(ConexaoSqlClient objConexao, int iID_Etapa, int iID, string sErro)
        {
            SIQ_Decisao_Uso_Recebimento._Registrar(objConexao, iID_Etapa, iID, true, sErro);
            SIQ_Decisao_Uso_Recebimento._Marcar(objConexao, iID, true, sErro);
        }

        /// <summary>
        /// Records the outcome of one row under step iID_Etapa, with a null sErro sent as DBNull.
        /// </summary>
        private static void _Registrar(ConexaoSqlClient objConexao, int iID_Etapa, int iID, bool bErro,
            string sErro)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_SIQ_Leitura_Registrar");
            objSP.Adicionar_Parametro("@interface", SqlDbType.VarChar, SIQ_Decisao_Uso_Recebimento.cntInterface, false);
            objSP.Adicionar_Parametro("@id", SqlDbType.Int, iID, false);
            objSP.Adicionar_Parametro("@erro", SqlDbType.Bit, bErro, false);
            objSP.Adicionar_Parametro("@erro_descricao", SqlDbType.NVarChar,
                (object)sErro ?? DBNull.Value, false);
            objSP.Adicionar_Parametro("@siqe_id", SqlDbType.Int, iID_Etapa, false);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Sets the row's outcome through sp_SIQ_DECISAO_USO_RECEBIMENTO_Marcar, with a null sErro
        /// sent as DBNull.
        /// </summary>
        private static void _Marcar(ConexaoSqlClient objConexao, int iID, bool bErro, string sErro)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_SIQ_DECISAO_USO_RECEBIMENTO_Marcar");
            objSP.Adicionar_Parametro("@id", SqlDbType.Int, iID, false);
            objSP.Adicionar_Parametro("@erro", SqlDbType.Bit, bErro, false);
            objSP.Adicionar_Parametro("@erro_descricao", SqlDbType.NVarChar,
                (object)sErro ?? DBNull.Value, false);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Counts a deferral and appends its message with ' | ' between entries, so two deferrals
        /// give 'A | B' with no leading separator.
        /// </summary>
        private static void _Adiar(System.Text.StringBuilder sb, ref int iAdiadas, int iID,
            string sLote, string sMotivo)
        {
            iAdiadas++;
            if (sb.Length > 0)
                sb.Append(" | ");

            sb.Append(string.Format(Idiomas.Mensagens.SIQ_Decisao_Adiada, iID, sLote, sMotivo));
        }

        /// <summary>
        /// Looks the key up in the pt-BR resources and formats only when arguments are given, so a
        /// text without arguments is returned as stored, braces included.
        /// </summary>
        private static string _Texto_Muro(string sChave, params object[] args)
        {
            string sMensagem = BriveVan.Negocios.Idiomas.Mensagens.ResourceManager.GetString(
                sChave, SIQ_Decisao_Uso_Recebimento.myCultura_Muro);

            if (args.Length > 0)
                return string.Format(SIQ_Decisao_Uso_Recebimento.myCultura_Muro, sMensagem, args);

            return sMensagem;
        }

        /// <summary>
        /// Prints at most five decimals, drops trailing zeros and uses the pt-BR comma: 3.000 gives
        /// 3, and 12.5 gives 12,5.
        /// </summary>
        private static string _Numero(decimal d)
        {
            return d.ToString("0.#####", SIQ_Decisao_Uso_Recebimento.myCultura_Muro);
        }
    }
    //Muro 1032 Alteracao_Temp_26112025_Fim
}
