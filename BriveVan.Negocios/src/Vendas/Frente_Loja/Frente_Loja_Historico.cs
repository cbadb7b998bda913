/*
 * Loads a customer's purchase history through a stored procedure, from sales orders or from
 * invoices depending on eOrigem, and maps each row of the first result table to a Linha. Carregar
 * calls Tem_Historico first, so blank IDs and one fixed ID give an empty list without any database
 * access; errors are returned, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using BriveVan.Global;

namespace BriveVan.Negocios.Vendas.Frente_Loja
{
    ///<summary>
    /// Histórico de compras do cliente para a visão da frente de loja, 
    /// a partir de pedidos de venda ou de notas fiscais.
    ///</summary>
    public static class Frente_Loja_Historico
    {
        public const int cntQUANTIDADE = 20;

        public enum eOrigem { Pedidos, Notas }

        public class Linha
        {
            public DateTime Emissao { get; set; }
            public string Documento { get; set; }
            public string Codigo { get; set; }
            public string Produto { get; set; }
            public decimal Quantidade { get; set; }
            public decimal Unitario { get; set; }
            public decimal Total { get; set; }
        }

        /// <summary>
        /// Trims before comparing, so null or whitespace-only IDs count as empty and return false,
        /// as does the one fixed ID.
        /// </summary>
        public static bool Tem_Historico(string sCliente_ID)
        {
            string sID = (sCliente_ID ?? string.Empty).Trim();

            return sID != string.Empty && sID != "01000000";
        }

        /// <summary>
        /// linhas is set to an empty list first, so callers get a non-null list even when an error
        /// is returned or there is no history.
        /// </summary>
        public static Exception Carregar(string sCliente_ID, eOrigem origem, out List<Linha> linhas, ConexaoSqlClient objConexao = null)
        {
            linhas = new List<Linha>();

            bool bFecharConexao = false;

            try
            {
                if (!Tem_Historico(sCliente_ID))
                    return null;

                // The connection is created here only when none was passed, and bFecharConexao
                // makes sure only that one is closed later.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFecharConexao = true;
                }

                Stored_Procedure st = new Stored_Procedure("sp_Negocios_Frente_Loja_Historico_Cliente");

                st.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCliente_ID.Trim(), false);
                // eOrigem.Notas sends true in @notas; Pedidos sends false.
                st.Adicionar_Parametro("@notas", SqlDbType.Bit, origem == eOrigem.Notas, false);

                objConexao.Carregar_Stored_Procedure(st);

                // Null Quantidade, Unitario or Total become zero, but a null Emissao makes
                // Convert.ToDateTime throw, and the catch returns that exception.
                linhas = st.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().Select(dr => new Linha()
                {
                    Emissao = Convert.ToDateTime(dr["Emissao"]),
                    Documento = dr["Documento"].ToString(),
                    Codigo = dr["Codigo"].ToString(),
                    Produto = dr["Produto"].ToString(),
                    Quantidade = dr["Quantidade"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(dr["Quantidade"]),
                    Unitario = dr["Unitario"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(dr["Unitario"]),
                    Total = dr["Total"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(dr["Total"]),
                }).ToList();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bFecharConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
    }
}
