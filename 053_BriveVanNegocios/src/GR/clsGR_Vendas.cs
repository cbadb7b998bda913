/*
 * Builds sales data for one seller and session against a goal over a date range, with its own
 * stored procedures. Gerar_Dados_GR first passes the range, seller and session to
 * Util.Gerar_Dados_Vendas_Proporcional. It then runs six stored procedures in a fixed order on the
 * caller's connection; five of them also get the goal ID. Limpar_Dados stands apart and clears by
 * goal ID only. The only branch is whether the goal's Filtro_Ramo_Pkey is sent as text or as SQL
 * NULL.
 */
using System;
using System.Data;
using BriveVan.Objetos;
using EVRANO;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos._Especifico.AZ;

namespace BriveVan.Negocios.GR
{
    public class clsGR_Vendas
    {
        public static void Limpar_Dados(ConexaoSqlClient objConexao, clsGR_Meta objMeta)
        {
            // Keyed by the goal ID alone; seller, session and dates are not passed. Gerar_Dados_GR
            // does not call it.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Vendas_Limpar_Dados");
            objStored.Adicionar_Parametro("@grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        private static void Preencher_GR_Meta_Vendas(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Meta_Vendas");
            objStored.Adicionar_Parametro("@grran_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objStored.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objStored.Adicionar_Parametro("@Ano", System.Data.SqlDbType.Int, dData_Inicial.Year, false);
            objStored.Adicionar_Parametro("@Mes_Inicial", System.Data.SqlDbType.Int, dData_Inicial.Month, false);
            objStored.Adicionar_Parametro("@Mes_Final", System.Data.SqlDbType.Int, dData_Final.Month, false);
            objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, objSessao.ID, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        private static void Preencher_GR_Resumo_Analitico(ConexaoSqlClient   objConexao,
                                                          clsGR_Meta         objMeta,
                                                          DateTime           dData_Inicial, 
                                                          DateTime           dData_Final, 
                                                          clsVendedor        objVendedor, 
                                                          clsSessao          objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Resumo_Analitico");
            objStored.Adicionar_Parametro("@grmtd_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objStored.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            // DateTime values are sent whole, including any time of day the caller set on them.
            objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial, false);
            objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final, false);
            objStored.Adicionar_Parametro("@Sessao", System.Data.SqlDbType.Int, objSessao.ID, false);
            // When the IsNullOrWhiteSpace extension reports the key blank, the parameter is sent
            // as DBNull.Value, which is SQL NULL, instead of blank text. Any other value goes as
            // given. Both branches add the same name, so @filtro_ramo_pkey is always present.
            if (objMeta.Filtro_Ramo_Pkey.IsNullOrWhiteSpace()) objStored.Adicionar_Parametro("@filtro_ramo_pkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            else objStored.Adicionar_Parametro("@filtro_ramo_pkey", System.Data.SqlDbType.Char, objMeta.Filtro_Ramo_Pkey, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// The one procedure here without the goal ID; it gets session, seller and the exact
        /// DateTime range.
        /// </summary>
        private static void Preencher_GR_Vendas(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Vendas");
            objStored.Adicionar_Parametro("@grvnd_sessa_id", System.Data.SqlDbType.Int, objSessao.ID, false);
            objStored.Adicionar_Parametro("@grvnd_sell_fkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial, false);
            objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Reads only dData_Final, sending its year and month. dData_Inicial is accepted but
        /// unused, as in the next two methods.
        /// </summary>
        private static void Preencher_GR_Meta_Vendas_Pos_Valor(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Meta_Vendas_Pos_Valor");
            objStored.Adicionar_Parametro("@grmpv_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objStored.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objStored.Adicionar_Parametro("@Ano", System.Data.SqlDbType.Int, dData_Final.Year, false);
            objStored.Adicionar_Parametro("@Mes_Final", System.Data.SqlDbType.Int, dData_Final.Month, false);
            objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, objSessao.ID, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        private static void Preencher_GR_Meta_Vendas_Pos_Numero(ConexaoSqlClient objConexao, clsGR_Meta  objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Meta_Vendas_Pos_Numero");
            objStored.Adicionar_Parametro("@grmpn_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objStored.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objStored.Adicionar_Parametro("@Ano", System.Data.SqlDbType.Int, dData_Final.Year, false);
            objStored.Adicionar_Parametro("@Mes_Final", System.Data.SqlDbType.Int, dData_Final.Month, false);
            objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, objSessao.ID, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        private static void Preencher_GR_Meta_Reunioes(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Vendas_Preencher_GR_Meta_Reunioes");
            objStored.Adicionar_Parametro("@grmrn_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objStored.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objStored.Adicionar_Parametro("@Ano", System.Data.SqlDbType.Int, dData_Final.Year, false);
            objStored.Adicionar_Parametro("@Mes", System.Data.SqlDbType.Int, dData_Final.Month, false);
            objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, objSessao.ID, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Steps run strictly in the written order, and an exception in any step skips every later
        /// one while earlier writes remain.
        /// </summary>
        public static void Gerar_Dados_GR(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            // Gets the range, seller and session, but not the goal.
            Util.Gerar_Dados_Vendas_Proporcional( objConexao, 
                                                  dData_Inicial, 
                                                  dData_Final, 
                                                  objVendedor, 
                                                  objSessao);

            Preencher_GR_Vendas(  objConexao, 
                                  dData_Inicial, 
                                  dData_Final, 
                                  objVendedor, 
                                  objSessao);

            // The only step whose input also depends on objMeta.Filtro_Ramo_Pkey.
            Preencher_GR_Resumo_Analitico(objConexao, 
                                          objMeta,  
                                          dData_Inicial, 
                                          dData_Final, 
                                          objVendedor, 
                                          objSessao);

            // Gets year and month numbers rather than DateTime values, with the year taken from
            // the start date.
            Preencher_GR_Meta_Vendas(objConexao, 
                                     objMeta,  
                                     dData_Inicial,
                                     dData_Final, 
                                     objVendedor, 
                                     objSessao);

            Preencher_GR_Meta_Vendas_Pos_Valor( objConexao, 
                                                objMeta,  
                                                dData_Inicial, 
                                                dData_Final, 
                                                objVendedor, 
                                                objSessao);


            Preencher_GR_Meta_Vendas_Pos_Numero(objConexao, 
                                                objMeta,  
                                                dData_Inicial, 
                                                dData_Final, 
                                                objVendedor, 
                                                objSessao);

            // Last step; it uses only the end date's year and month.
            Preencher_GR_Meta_Reunioes(objConexao, 
                                       objMeta,  
                                       dData_Inicial, 
                                       dData_Final, 
                                       objVendedor, 
                                       objSessao);
        
        }
    }
}
