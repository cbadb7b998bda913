/*
 * Runs a log-wrapped stored procedure export on one SQL connection. Exportar creates a log header
 * tied to the session. When bProcessar_Exportacao is true, it then runs one step through
 * _Executar, which writes a start row and then an OK row or the exception message through
 * Registrar_LOG, and rethrows on failure.
 */
using CALTARIX;
using BriveVan.Objetos;
using System;
using System.Data;
using static BriveVan.Util;

namespace BriveVan.Integracoes
{
    internal class clsSyneko_MES
    {

        public static void Exportar(bool bInterativo, bool bProcessar_Exportacao, bool bProcessar_Importacao, clsSessao objSessao)
        {

            if (bInterativo == true)
            {
                Util.Trabalho.Progresso.Iniciar("Integração ATMOS x SYNEKO MES", "Abrindo conexão...", 22, false);
            }


            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // The output key @chave becomes iID_LOG, and every detail row written for this run
            // refers to it.
            Stored_Procedure objLOG = new Stored_Procedure("sp_Syneko_LOG_Adicionar");
            objLOG.Adicionar_Parametro("@sklog_sessa_id", SqlDbType.Int, objSessao.ID);
            objLOG.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objConexao.Executar_Stored_Procedure(objLOG);
            int iID_LOG = Convert.ToInt32(objLOG.Retorno_Valor);



            // When the flag is false, the run only creates the log header and closes the
            // connection.
            if (bProcessar_Exportacao == true)
            {
                //Novas Ordens
                _Executar(bInterativo, 1, objConexao, "sp_Syneko_SSPImport_Novas", iID_LOG, "EXPORTANDO: Novas Ordens de Produção");

            }

            objConexao.Fechar();
            objConexao = null;

            if (bInterativo == true)
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Sets the progress bar to the given step and runs the parameterless procedure between a
        /// start row and an OK row. On failure it logs the exception message and rethrows.
        /// </summary>
        static void _Executar(bool bInterativo, int iProgresso_Atual, ConexaoSqlClient objConexao, string sStored_Procedure, int iID_Log, string sEtapa)
        {

            if (bInterativo == true)
            {
                Util.Trabalho.Progresso.Atualizar(sEtapa, iProgresso_Atual);
            }

            Stored_Procedure objRegistro = new Stored_Procedure(sStored_Procedure);

            try
            {
                Registrar_LOG(objConexao, iID_Log, sEtapa, sStored_Procedure + ": INÍCIO EXECUÇÃO");

                objConexao.Executar_Stored_Procedure(objRegistro);

                Registrar_LOG(objConexao, iID_Log, sEtapa, sStored_Procedure + ": EXECUÇÃO OK");
            }
            catch (Exception ex)
            {
                Registrar_LOG(objConexao, iID_Log, sEtapa, ex.Message);
                throw;
            }


        }


        /// <summary>
        /// Writes one detail row with action and result text for log iID_Log, using the caller's
        /// connection.
        /// </summary>
        public static void Registrar_LOG(ConexaoSqlClient objConexao, int iID_Log, string sAcao, string sResultado)
        {
            Stored_Procedure objLOG_Detalhe = new Stored_Procedure("sp_Syneko_LOG_Detalhe_Adicionar");
            objLOG_Detalhe.Adicionar_Parametro("@sklgd_sklog_id", SqlDbType.Int, iID_Log);
            objLOG_Detalhe.Adicionar_Parametro("@sklgd_acao", SqlDbType.VarChar, sAcao);
            objLOG_Detalhe.Adicionar_Parametro("@sklgd_resultado", SqlDbType.VarChar, sResultado);
            objConexao.Executar_Stored_Procedure(objLOG_Detalhe);
        }

    }
}
