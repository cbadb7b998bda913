using System;
using System.Data;
using System.Data.SqlClient;
using CALTARIX.Std.Extensions;

namespace BriveVan.Negocios.Estoque
{
    /// <summary>
    /// Classe de gerenciamento de consultas do Estoque.
    /// </summary>
    public static class Consultas
    {
        /// <summary>
        /// Localiza um número de série de Kardex.
        /// </summary>
        /// <param name="objConexao">Conexão que será utilizada para realizar a operação.</param>
        /// <param name="sNumero_Serie">Número de série que será pesquisado.</param>
        /// <returns>Uma tupla com a exceção ocorrida, o ID do produto, o código do produto, a descrição do produto, o ID do almoxarifado, a descrição do almoxarifado e o número de série pesquisado.</returns>
        public static ValueTuple<Exception, string, string, string, string, string, string> Localizar_Numero_de_Serie(EVRANO.ConexaoSqlClient objConexao, string sNumero_Serie)
        {
            string sProdutoID = string.Empty;
            string sProdutoCodigo = string.Empty;
            string sProdutoDescricao = string.Empty;
            string sAlmoxarifadoID = string.Empty;
            string sAlmoxarifadoDescricao = string.Empty;
            Exception ex = null;

            // A null, empty or blank serial number is rejected before any query runs, and the
            // empty fields are returned alongside the error.
            if (sNumero_Serie.IsNullOrWhiteSpace())
                ex = new Exception("Número de série vazio é inválido.");
            else
            {
                try
                {
                    // The procedure returns one row per location of the serial number. The row
                    // count decides the outcome: one row is checked further, zero means not found,
                    // and more than one means the serial is in several warehouses.
                    EVRANO.Stored_Procedure sPr = new EVRANO.Stored_Procedure("sp_Negocios_Estoque_Consultas_Localizar_Numero_de_Serie");
                    sPr.Adicionar_Parametro("@loax_numero", SqlDbType.VarChar, sNumero_Serie, false);
                    objConexao.Carregar_Stored_Procedure(sPr);

                    if (sPr.Retorno_DataSet.Tables[0].Rows.Count == 1)
                    {
                        DataRow drLinha = sPr.Retorno_DataSet.Tables[0].Rows[0];

                        // A serial number identifies one unit, so only a balance of exactly 1
                        // counts as being in stock. A balance above 1 and a balance below 1 are
                        // both reported for correction, and no product or warehouse data is filled
                        // in for them.
                        if (Convert.ToDouble(drLinha["loax_saldo"]) == 1d)
                        {
                            // Número de série localizado no almoxarifado

                            sProdutoID = drLinha["prod_pkey"].ToString();
                            sProdutoCodigo = drLinha["prod_bar__code"].ToString();
                            sProdutoDescricao = drLinha["prod_desc"].ToString();
                            sAlmoxarifadoID = drLinha["loax_almx_fkey"].ToString();
                            sAlmoxarifadoDescricao = drLinha["almx_desc"].ToString();
                        }
                        else if (Convert.ToDouble(drLinha["loax_saldo"]) > 1d)
                        {
                            // These are informative exceptions: they reach the caller through the
                            // tuple and are never thrown.
                            ex = new CALTARIX.Exceptions.MensagemInformativa_Exception("Este número de série [" + sNumero_Serie + "] está com saldo maior do que 1 e precisa ser corrigido.");
                        }
                        else if (Convert.ToDouble(drLinha["loax_saldo"]) < 1d)
                        {
                            ex = new CALTARIX.Exceptions.MensagemInformativa_Exception("Este número de série [" + sNumero_Serie + "] está com saldo inválido e precisa ser corrigido.");
                        }
                    }
                    else if (sPr.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    {
                        // Número de série não localizado

                        ex = new CALTARIX.Exceptions.MensagemInformativa_Exception("Número de série [" + sNumero_Serie + "] não encontrado.");
                    }
                    else
                    {
                        // Número de série com mais de uma localização

                        ex = new CALTARIX.Exceptions.MensagemInformativa_Exception("Este número de série [" + sNumero_Serie + "] foi encontrado em mais de um almoxarifado e precisa ser corrigido.");
                    }
                }
                catch (Exception ex1)
                {
                    // Any failure, whether from the query or from reading the columns, is returned
                    // in the tuple. The fields are reset so that no partially read row reaches the
                    // caller.
                    ex = ex1;

                    sProdutoID = string.Empty;
                    sProdutoCodigo = string.Empty;
                    sProdutoDescricao = string.Empty;
                    sAlmoxarifadoID = string.Empty;
                    sAlmoxarifadoDescricao = string.Empty;
                }
            }

            // The searched serial number is always echoed as the last item, even on error, so the
            // caller can tell which lookup the result belongs to.
            return new ValueTuple<Exception, string, string, string, string, string, string>(ex, sProdutoID, sProdutoCodigo, sProdutoDescricao, sAlmoxarifadoID, sAlmoxarifadoDescricao, sNumero_Serie);
        }
    }
}
