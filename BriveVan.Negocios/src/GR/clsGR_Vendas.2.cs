/*
 * Produces sales data for one vendor, goal and period in two stages. Apurar_Vendas runs
 * Util.Gerar_Dados_Vendas_Proporcional and then the GR_Vendas fill procedure, both tied to vendor,
 * period and session. Gerar_Dados_Meta then runs five goal procedures in a fixed order, each given
 * the goal ID, vendor key and session. Gerar_Dados_GR runs both stages in that order, and each
 * stage is public and callable alone. Limpar_Dados clears by goal ID only and is not part of
 * generation.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Data;


namespace BriveVan.Negocios.GR
{
    public class clsGR_Vendas
    {
        /// <summary>
        /// Clears by goal ID alone through its own procedure; nothing here ties it to a session or
        /// vendor.
        /// </summary>
        public static void Limpar_Dados(ConexaoSqlClient objConexao, clsGR_Meta objMeta)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Vendas_Limpar_Dados");

            objProcedure.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Sends the start date's year with the start and end months, so a period crossing a year
        /// end still carries only the start year.
        /// </summary>
        private static void Preencher_GR_Meta_Vendas(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Meta_Vendas");

            objProcedure.Adicionar_Parametro("@grran_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Inicial.Year, false);
            objProcedure.Adicionar_Parametro("@Mes_Inicial", SqlDbType.Int, dData_Inicial.Month, false);
            objProcedure.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month, false);
            objProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Analytic summary procedure; the only step here with an optional argument, the goal's
        /// branch filter.
        /// </summary>
        private static void Preencher_GR_Resumo_Analitico(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Resumo_Analitico");

            objProcedure.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            objProcedure.Adicionar_Parametro("@Sessao", SqlDbType.Int, objSessao.ID, false);
            // When IsNullOrWhiteSpace reports the filter as having text it is sent as is;
            // otherwise DBNull.Value is sent, so the parameter is always present and carries SQL
            // NULL when no filter applies.
            if (!objMeta.Filtro_Ramo_Pkey.IsNullOrWhiteSpace())
                objProcedure.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, objMeta.Filtro_Ramo_Pkey, false);
            else
                objProcedure.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, DBNull.Value, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Fills GR_Vendas keyed by session and vendor, using the start and end dates as given.
        /// </summary>
        private static void Preencher_GR_Vendas(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Vendas");

            objProcedure.Adicionar_Parametro("@grvnd_sessa_id", SqlDbType.Int, objSessao.ID, false);
            objProcedure.Adicionar_Parametro("@grvnd_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Position-by-value step; uses only the end date's year and month, so the month the period
        /// ends in decides what is sent.
        /// </summary>
        private static void Preencher_GR_Meta_Vendas_Pos_Valor(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Meta_Vendas_Pos_Valor");

            objProcedure.Adicionar_Parametro("@grmpv_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year, false);
            objProcedure.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month, false);
            objProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Same inputs as the value step, passed to the count-based position procedure.
        /// </summary>
        private static void Preencher_GR_Meta_Vendas_Pos_Numero(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Meta_Vendas_Pos_Numero");

            objProcedure.Adicionar_Parametro("@grmpn_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year, false);
            objProcedure.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month, false);
            objProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        private static void Preencher_GR_Meta_Reunioes(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Meta_Reunioes");

            objProcedure.Adicionar_Parametro("@grmrn_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year, false);
            objProcedure.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Final.Month, false);
            objProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Runs Apurar_Vendas before Gerar_Dados_Meta, so the session's sales rows are written
        /// before any goal procedure runs.
        /// </summary>
        public static void Gerar_Dados_GR(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Apurar_Vendas(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);
            Gerar_Dados_Meta(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
        }

        /// <summary>
        /// Needs no goal: the helper runs first and the GR_Vendas fill second, both with the same
        /// period, vendor and session.
        /// </summary>
        public static void Apurar_Vendas(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Objetos._Especifico.AZ.Util.Gerar_Dados_Vendas_Proporcional(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Vendas(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);
        }

        /// <summary>
        /// Does not call Apurar_Vendas itself; Gerar_Dados_GR is the method that runs both stages,
        /// and here all five procedures run in a fixed order on the given connection.
        /// </summary>
        public static void Gerar_Dados_Meta(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Preencher_GR_Resumo_Analitico(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Meta_Vendas(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Meta_Vendas_Pos_Valor(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Meta_Vendas_Pos_Numero(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Meta_Reunioes(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
        }
    }
}
