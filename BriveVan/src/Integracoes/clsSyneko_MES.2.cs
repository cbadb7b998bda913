using CALTARIX;
using BriveVan.Global.Componentes;
using BriveVan.Objetos;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Integracoes
{
    /// <summary>
    /// Class used to handle all processes necessaries to EXPORT and IMPORT data from the ATMOS software to the SYNEKO MES software
    /// Classe utilizada para realizar todos os processos necessários para EXPORTAR e IMPORTAR dados do software ATMOS para o software SYNEKO MES
    /// </summary>
    class clsSyneko_MES
    {
        //--------------------------------------//
        //EXPORTAÇÃO DO ATMOS PARA O SYNEKO MES  //
        //--------------------------------------//
        #region Exportar
        /// <summary>
        /// Procedure used to EXPORT and IMPORT data from the ATMOS software to the SYNEKO MES software */
        /// Rotina utilizada para realizar a exportação e importação dos dados do software ATMOS para o software SYNEKO MES
        /// </summary>
        /// <param name="bInterativo">True se chamado de dentro do ATMOS (tela pixelizada)</param>
        /// <param name="bProcessar_Exportacao">True se for realizar do ATMOS para o SYNEKO</param>
        /// <param name="bProcessar_Importacao">True se for realizar do SYNEKO para o ATMOS</param>
        /// <param name="objSessao">Dados da sessão do Atmos (usado para log)</param>
        public static void Exportar(bool bInterativo, bool bProcessar_Exportacao, bool bProcessar_Importacao, clsSessao objSessao)
        {
            #region Setup Inicial

            // The progress maximum of 22 matches the step count used by the scheduling export;
            // only step 1 is ever reported here, so the bar stops near the start.
            if (bInterativo) Util.Trabalho.Progresso.Iniciar("Integração ATMOS x SYNEKO MES", "Abrindo conexão...", 22);

            // The connection is opened before any log entry because the header log row and every
            // detail row are written through it.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(BriveVan.Global.Util.Logon.String_Conexao);

            //Registra o início do Log de Operações
            Stored_Procedure objSP_Log = new Stored_Procedure("sp_Syneko_LOG_Adicionar");
            objSP_Log.Adicionar_Parametro("@sklog_sessa_id", System.Data.SqlDbType.Int, objSessao.ID);
            objSP_Log.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            objConexao.Executar_Stored_Procedure(objSP_Log);
            // The key returned by the header log procedure ties every later detail row of this run
            // together, so it must exist before any step runs.
            int iID_Log = Convert.ToInt32(objSP_Log.Retorno_Valor);
            #endregion

            #region Exportar Novo
            // With the export flag off, only the header log row is written and the connection is
            // closed; the import flag is accepted but never read.
            if (bProcessar_Exportacao == true)
            {
                # region Novo
                _Executar(bInterativo, 1, objConexao, "sp_Syneko_SSPImport_Novas", iID_Log, "EXPORTANDO: Novas Ordens de Produção");
                #endregion
            }
            #endregion

            // Closing is not in a finally block, so an exception thrown by a step leaves the
            // connection open and the progress window up.
            objConexao.Fechar();
            objConexao = null;

            if (bInterativo) Util.Trabalho.Descansar();
        }

        #region Private - Executar / Registrar LOG
        /// <summary>
        /// Função genérica que EXECUTA a Stored Procedure, atualiza Progress Bar e registra no LOG (inicio e final/erro)
        /// </summary>
        /// <param name="bInterativo">True se chamado de dentro do ATMOS (tela pixelizada)</param>
        /// <param name="iProgresso_Atual">Valor atual do Progresso Bar</param>
        /// <param name="objConexao">Conectora principal de banco de dados</param>
        /// <param name="sStored_Procedure">Nome da Stored Procedure a ser executada</param>
        /// <param name="iID_Log">Identificador do log principal</param>
        /// <param name="sEtapa">Nome da operação que será mostrado no LOG DETALHE</param>
        private static void _Executar(bool bInterativo, int iProgresso_Atual, ConexaoSqlClient objConexao, string sStored_Procedure, int iID_Log, string sEtapa)
        {
            // The progress update comes before the log entry, so the screen shows the step even if
            // writing its start row fails.
            if (bInterativo) Util.Trabalho.Progresso.Atualizar(sEtapa, iProgresso_Atual);
            Stored_Procedure objSP_Exportar = new Stored_Procedure(sStored_Procedure);
            try
            {
                // Start and success rows are written on the same connection as the step, so a
                // broken connection also stops the log from recording the failure.
                Registrar_LOG(objConexao, iID_Log, sEtapa, sStored_Procedure + ": INÍCIO EXECUÇÃO");

                objConexao.Executar_Stored_Procedure(objSP_Exportar);

                Registrar_LOG(objConexao, iID_Log, sEtapa, sStored_Procedure + ": EXECUÇÃO OK");
            }
            catch (Exception e)
            {
                // The exception message is stored as the result text, then rethrown so the caller
                // stops the remaining steps.
                Registrar_LOG(objConexao, iID_Log, sEtapa, e.Message);
                throw;
            }
        }

        /// <summary>
        /// Função genérica que realiza registro de LOG de operações
        /// </summary>
        /// <param name="objConexao">Conectora principal de banco de dados</param>
        /// <param name="iID_Log">Identificador do log principal</param>
        /// <param name="sAcao">Nome da operação que será mostrado no LOG DETALHE</param>
        /// <param name="sResultado">Texto que será exibido em caso de erro</param>
        public static void Registrar_LOG(ConexaoSqlClient objConexao, int iID_Log, string sAcao, string sResultado)
        {
            // Each call adds one detail row under the header key; nothing here checks that the key
            // exists.
            Stored_Procedure objSP_Log = new Stored_Procedure("sp_Syneko_LOG_Detalhe_Adicionar");
            objSP_Log.Adicionar_Parametro("@sklgd_sklog_id", System.Data.SqlDbType.Int, iID_Log);
            objSP_Log.Adicionar_Parametro("@sklgd_acao", System.Data.SqlDbType.VarChar, sAcao);
            objSP_Log.Adicionar_Parametro("@sklgd_resultado", System.Data.SqlDbType.VarChar, sResultado);

            objConexao.Executar_Stored_Procedure(objSP_Log);
        }
        #endregion
        #endregion
    }
}
