/*
 * Fills financial report data for a goal, salesperson, period and session through stored
 * procedures. Gerar_Dados_GR runs one procedure with the goal, session and salesperson IDs and the
 * period dates. Limpar_Dados removes data keyed only by the goal ID, and neither method calls the
 * other.
 */
using System;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.GR
{
    public class clsGR_Financeiro
    {
        public static void Limpar_Dados(ConexaoSqlClient objConexao, clsGR_Meta objMeta)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Financeiro_Limpar_Dados");

            objSP.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// The dates are sent as given, not widened to whole days, so any time part reaches the
        /// procedure unchanged.
        /// </summary>
        private static void Preencher_GR_Financeiro_Competencia(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Financeiro_Preencher_GR_Financeiro_Competencia");

            objSP.Adicionar_Parametro("@grfic_grmet_id", SqlDbType.Int, objMeta.ID);
            objSP.Adicionar_Parametro("@grfic_sessa_id", SqlDbType.Int, objSessao.ID);
            objSP.Adicionar_Parametro("@grfic_sell_fkey", SqlDbType.Char, objVendedor.ID);
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        public static void Gerar_Dados_GR(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Preencher_GR_Financeiro_Competencia(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
        }
    }
}
