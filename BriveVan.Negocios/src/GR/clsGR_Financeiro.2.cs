/*
 * Fills GR financial data for one vendor, goal and period by running the Competencia stored
 * procedure with goal ID, session ID, vendor key and the start and end dates as given.
 * Limpar_Dados clears by goal ID alone and is not called from Gerar_Dados_GR, so callers decide
 * when to clear.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Data;


namespace BriveVan.Negocios.GR
{
    public class clsGR_Financeiro
    {
        public static void Limpar_Dados(ConexaoSqlClient objConexao, clsGR_Meta objMeta)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Financeiro_Limpar_Dados");

            objProcedure.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// The vendor key goes as Char and the dates unchanged, without the whole-day widening used
        /// in the billing query.
        /// </summary>
        private static void Preencher_GR_Financeiro_Competencia(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Financeiro_Preencher_GR_Financeiro_Competencia");

            objProcedure.Adicionar_Parametro("@grfic_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objProcedure.Adicionar_Parametro("@grfic_sessa_id", SqlDbType.Int, objSessao.ID, false);
            objProcedure.Adicionar_Parametro("@grfic_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Public entry with the same signature as the billing and sales Gerar_Dados_GR methods;
        /// here the only step is the Competencia fill.
        /// </summary>
        public static void Gerar_Dados_GR(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Preencher_GR_Financeiro_Competencia(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
        }
    }
}
