/*
 * Runs stored procedures over a caller-supplied connection for one goal (meta) record.
 * Limpar_Dados sends only the meta's ID to the clearing procedure. Gerar_Dados_GR fills the
 * competence data through a private helper, which passes the meta, session, seller and date range
 * as parameters. Neither method opens, closes or wraps the connection in a transaction; that stays
 * with the caller.
 */
using System;
using BriveVan.Objetos;

namespace BriveVan.Negocios.GR
{
    public class clsGR_Financeiro
    {
        #region Limpar Dados
        /// <summary>
        /// Limpar Dados anteriores ao Processar
        /// </summary>
        public static void Limpar_Dados(EVRANO.ConexaoSqlClient objConexao, clsGR_Meta objMeta)
        {
            EVRANO.Stored_Procedure objBanco = new EVRANO.Stored_Procedure("sp_clsGR_Financeiro_Limpar_Dados");
            objBanco.Adicionar_Parametro("@grmet_id", System.Data.SqlDbType.Int, objMeta.ID);
            objConexao.Executar_Stored_Procedure(objBanco);
        }
        #endregion

        #region Carregar Dados
        #region Competencia
        private static void Preencher_GR_Financeiro_Competencia(EVRANO.ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            EVRANO.Stored_Procedure objBanco = new EVRANO.Stored_Procedure("sp_clsGR_Financeiro_Preencher_GR_Financeiro_Competencia");
            objBanco.Adicionar_Parametro("@grfic_grmet_id", System.Data.SqlDbType.Int, objMeta.ID);
            objBanco.Adicionar_Parametro("@grfic_sessa_id", System.Data.SqlDbType.Int, objSessao.ID);
            // The seller's ID goes in as Char rather than Int, unlike the meta and session IDs
            // above.
            objBanco.Adicionar_Parametro("@grfic_sell_fkey", System.Data.SqlDbType.Char, objVendedor.ID);
            // Both bounds go to the procedure unchanged, so any check or inclusive/exclusive
            // handling of the range happens on the database side.
            objBanco.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
            objBanco.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final);
            objConexao.Executar_Stored_Procedure(objBanco);
        }
        #endregion
        #endregion

        /// <summary>
        /// Currently runs only the competence fill and adds nothing to the parameters it receives.
        /// </summary>
        public static void Gerar_Dados_GR(EVRANO.ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            //Competencia
            Preencher_GR_Financeiro_Competencia(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
        }
    }
}
