/*
 * Wraps the stored procedures that build the sales-goal repository as static calls on a connection
 * the caller supplies; none of them opens a transaction of its own. Apurar_Vendas runs the
 * vendor-level sales steps for a period, and Gerar_Dados_Meta runs five steps that depend on one
 * goal scheme. Gerar_Dados_GR chains the two for a single scheme. Processar in
 * GR_Vendas_Processamento calls them separately, so that the vendor steps run once per month for
 * all schemes.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.GR
{
    public class clsGR_Vendas
    {
        /// <summary>
        /// Passes only the scheme ID, so whatever the procedure clears applies to that scheme
        /// across all vendors and periods.
        /// </summary>
        public static void Limpar_Dados(ConexaoSqlClient objConexao, clsGR_Meta objMeta)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Vendas_Limpar_Dados");
            objSP.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID, false);

            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Passes the year and both months taken from the period dates, so a period spanning years
        /// would send the start year with the end month.
        /// </summary>
        private static void Preencher_GR_Meta_Vendas(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Meta_Vendas");
            objSP.Adicionar_Parametro("@grran_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Inicial.Year, false);
            objSP.Adicionar_Parametro("@Mes_Inicial", SqlDbType.Int, dData_Inicial.Month, false);
            objSP.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month, false);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Unlike the month-based procedures, this one receives full start and end date-times.
        /// </summary>
        private static void Preencher_GR_Resumo_Analitico(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Resumo_Analitico");
            objSP.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            objSP.Adicionar_Parametro("@Sessao", SqlDbType.Int, objSessao.ID, false);
            // An empty or whitespace branch filter goes to the procedure as SQL NULL rather than
            // as blank text.
            if (!objMeta.Filtro_Ramo_Pkey.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, objMeta.Filtro_Ramo_Pkey, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, DBNull.Value, false);
            }

            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Takes no goal scheme, so the result depends only on the vendor, the period and the
        /// session.
        /// </summary>
        private static void Preencher_GR_Vendas(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Vendas");
            objSP.Adicionar_Parametro("@grvnd_sessa_id", SqlDbType.Int, objSessao.ID, false);
            objSP.Adicionar_Parametro("@grvnd_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);

            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Uses only the year and month of the end date; the start date parameter is not read.
        /// </summary>
        private static void Preencher_GR_Meta_Vendas_Pos_Valor(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Meta_Vendas_Pos_Valor");
            objSP.Adicionar_Parametro("@grmpv_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year, false);
            objSP.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month, false);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Takes the same arguments as the value version and likewise reads only the end date's
        /// year and month.
        /// </summary>
        private static void Preencher_GR_Meta_Vendas_Pos_Numero(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Meta_Vendas_Pos_Numero");
            objSP.Adicionar_Parametro("@grmpn_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year, false);
            objSP.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month, false);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objSP);
        }

        private static void Preencher_GR_Meta_Reunioes(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Meta_Reunioes");
            objSP.Adicionar_Parametro("@grmrn_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objSP.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year, false);
            objSP.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Final.Month, false);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Runs the vendor-level steps and then the scheme steps for a single scheme; to cover
        /// several schemes, call Apurar_Vendas once and Gerar_Dados_Meta for each one.
        /// </summary>
        public static void Gerar_Dados_GR(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Apurar_Vendas(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);

            Gerar_Dados_Meta(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
        }

        /// <summary>
        /// The proportional sales step runs before the GR sales fill, in that order, on the same
        /// connection.
        /// </summary>
        public static void Apurar_Vendas(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Objetos._Especifico.AZ.Util.Gerar_Dados_Vendas_Proporcional(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);

            Preencher_GR_Vendas(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);
        }

        /// <summary>
        /// The five procedures run one after another in this fixed order, each with the same
        /// scheme, vendor, period and session.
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
