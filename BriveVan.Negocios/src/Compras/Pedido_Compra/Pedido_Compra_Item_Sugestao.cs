/*
 * Supplies suggestions and checks for purchase order items. Pegar_Consultas lists the stored
 * queries of one folder. Pegar_Historico runs the chosen query with product, distributor and
 * import values written into its text, and Sugerir_Do_Historico turns the first row of that result
 * into a suggested price and tax percentages. Sugerir_Importado takes the price from product costs
 * instead. Each database method accepts an optional connection and opens its own when given null,
 * closing only that one. Each returns any failure as an Exception value instead of throwing it,
 * and returns null on success.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Idiomas;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    public static class Pedido_Compra_Item_Sugestao
    {
        /// <summary>
        /// Folder identifier compared with sqlqr_sqlqm_id in Pegar_Consultas, so only queries
        /// stored under this folder are listed.
        /// </summary>
        public const string cntPasta_Historico = "AAAAAAAA-AAAA-AAAA-AAAA-000000000009";

        /// <summary>
        /// The list is built while rows are read, so a failure partway through returns the
        /// exception with consultas partly filled.
        /// </summary>
        public static Exception Pegar_Consultas(out List<Consulta> consultas, ConexaoSqlClient objConexao = null)
        {
            consultas = new List<Consulta>(); 
            // Records whether this method created the connection, so that a connection passed in
            // by the caller is left open in finally.
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                DataView dv = new DataView(objConexao.Carregar_DataSet($"SELECT sqlqr_id, sqlqr_codigo, sqlqr_nome FROM SQL_Qry WHERE sqlqr_sqlqm_id = '{cntPasta_Historico}'").Tables[0]);
                // Entries come out ordered by sqlqr_codigo, whatever order the database returned.
                dv.Sort = "sqlqr_codigo ASC";
                foreach (DataRowView drw in dv)
                {
                    consultas.Add(new Consulta
                    {
                        ID = drw["sqlqr_id"].ToString(),
                        Codigo = drw["sqlqr_codigo"].ToString(),
                        Nome = drw["sqlqr_nome"].ToString()
                    });
                }

                return null;
            }
            catch (Exception ex) 
            {
                return ex;
            }
            finally
            {
                // Closes only a connection opened here that is still open; caller-supplied
                // connections keep their state.
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// Loads the stored query by ID, rejects it when Validar_TSQL finds a forbidden word,
        /// writes the parameter values into its text and runs it. On every early return or failure
        /// dsHistorico is null. A null sProd_Pkey or sDist_Pkey makes ToString throw
        /// NullReferenceException, which the catch block returns.
        /// </summary>
        public static Exception Pegar_Historico(string sConsulta_ID, string sProd_Pkey, string sDist_Pkey, bool bImportado, out DataSet dsHistorico, ConexaoSqlClient objConexao = null)
        {
            dsHistorico = null;
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                clsConsulta_SQL objConsulta_SQL = new clsConsulta_SQL(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objConsulta_SQL.ID = sConsulta_ID;
                if (objConsulta_SQL.Carregar() == false)
                {
                    return new MensagemInformativa_Exception("Não foi possível executar a consulta. ");
                }

                // The check runs on the stored text before substitution, so the parameter values
                // are not part of it.
                if (Validar_TSQL(objConsulta_SQL.Transact_SQL) == false)
                {
                    return new MensagemInformativa_Exception("A consulta possui termos proibidos e não pode ser processada.");
                }
                // The placeholders are replaced as plain text, not bound as parameters. Single
                // quotes are doubled so each value keeps its form inside a quoted literal in the
                // stored SQL.
                List<KeyValuePair<string, string>> parametros = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("@prod_pkey", sProd_Pkey.ToString().Replace("'", "''")),
                    new KeyValuePair<string, string>("@dist_pkey", sDist_Pkey.ToString().Replace("'", "''"))
                };
                // Convert.ToInt16 turns true into 1 and false into 0, so @importacao becomes the
                // text "1" or "0".
                parametros.Add(new KeyValuePair<string, string>("@importacao", Convert.ToInt16(bImportado).ToString()));
                string sSQL = objConsulta_SQL.Transact_SQL;
                // String.Replace is ordinal and case-sensitive and replaces every occurrence, so
                // the stored SQL must spell each placeholder exactly in this lower case.
                foreach (KeyValuePair<string, string> parametro in parametros)
                {
                    sSQL = sSQL.Replace(parametro.Key, parametro.Value);
                }

                dsHistorico = objConexao.Carregar_DataSet(sSQL);

                return null;
            }
            catch (Exception ex)
            {
                dsHistorico = null;
                return ex;
            }
            finally
            {
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// Case-insensitive substring search for five words, and any hit rejects the query. The
        /// search also matches inside longer identifiers, so a column named updated_at is caught by
        /// "update".
        /// </summary>
        private static bool Validar_TSQL(string sTSQL)
        {
            string[] proibidos = { "insert", "delete", "update", "truncate", "drop" };
            foreach (string sProibido in proibidos)
            {
                if (sTSQL.IndexOf(sProibido, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads only the first row of the first table, using the columns "Preço", "%ICMS" and
        /// "%IPI". The values stay as object, so conversion is left to the caller.
        /// </summary>
        public static Exception Sugerir_Do_Historico(DataSet dsHistorico, out Valores valores)
        {
            valores = new Valores();
            try
            {
                // A missing or empty result is still a success. Valores then has all three values
                // null and Zerar_Impostos false.
                if (dsHistorico == null || dsHistorico.Tables.Count == 0 || dsHistorico.Tables[0].Rows.Count == 0) { return null; }

                DataRow linha = dsHistorico.Tables[0].Rows[0];
                valores.Unitario = linha.CALTARIX_GetValueOrDefault<object>("Preço", null);
                valores.ICMS = linha.CALTARIX_GetValueOrDefault<object>("%ICMS", null);
                valores.IPI = linha.CALTARIX_GetValueOrDefault<object>("%IPI", null);

                return null;
            }
            catch (Exception ex)
            {
                // Replaced with a fresh instance so that an error never comes back with partly
                // filled values.
                valores = new Valores();
                return ex;
            }
        }

        /// <summary>
        /// The unit price is the product's foreign cost when that is positive, otherwise its
        /// purchase price. On success Zerar_Impostos is set to true. Among these methods, only this
        /// one sets Zerar_Impostos.
        /// </summary>
        public static Exception Sugerir_Importado(string sProd_Pkey, out Valores valores, ConexaoSqlClient objConexao = null)
        {
            valores = new Valores();
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // A null key becomes an empty string, and quotes are doubled for the literals
                // below.
                string sProd_Pkey_Seguro = (sProd_Pkey ?? string.Empty).Replace("'", "''");
                // Convert.ToDecimal returns 0 for a null result, so a product with no row falls
                // through to the purchase price. For example, a foreign cost of 0 leads to the
                // second query. A DBNull value throws InvalidCastException instead, and the catch
                // block returns it.
                decimal dCusto_Exterior = Convert.ToDecimal(objConexao.Pegar_Campo($"SELECT prod_cust_exte FROM Product WHERE prod_pkey = '{sProd_Pkey_Seguro}'"));
                if (dCusto_Exterior > 0)
                {
                    valores.Unitario = dCusto_Exterior;
                }
                else
                {
                    valores.Unitario = Convert.ToDecimal(objConexao.Pegar_Campo($"SELECT prod_buy__pric FROM Product WHERE prod_pkey = '{sProd_Pkey_Seguro}'"));
                }
                valores.Zerar_Impostos = true;

                return null;
            }
            catch (Exception ex)
            {
                // Reset so that a failed lookup returns no price and Zerar_Impostos false.
                valores = new Valores();
                return ex;
            }
            finally
            {
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// Returns the reference for the product and distributor pair. When there is no row the
        /// result is empty, and a DBNull value also becomes empty through ToString. On failure
        /// sReferencia stays empty.
        /// </summary>
        public static Exception Pegar_Referencia_Fornecedor(string sProd_Pkey, string sDist_Pkey, out string sReferencia, ConexaoSqlClient objConexao = null)
        {
            sReferencia = string.Empty;
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }
                object oReferencia = objConexao.Pegar_Campo($"SELECT disp_refe FROM Distributor_Product WHERE disp_prod_fkey = '{(sProd_Pkey ?? string.Empty).Replace("'", "''")}' AND disp_dist_fkey = '{(sDist_Pkey ?? string.Empty).Replace("'", "''")}'");
                sReferencia = oReferencia == null ? string.Empty : oReferencia.ToString();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// Existe stays false when the procedure returns no rows. Otherwise the first row supplies
        /// the final unit price and the item key.
        /// </summary>
        public static Exception Pegar_Indicador(string sProd_Pkey, string sSufixo, out Indicador indicador, ConexaoSqlClient objConexao = null)
        {
            indicador = new Indicador();
            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                Stored_Procedure stpd = new Stored_Procedure("sp_uscPedido_Compra_Itens_Adicionar_Ajustar_Indicador_Pegar");
                stpd.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.VarChar, sProd_Pkey);
                stpd.Adicionar_Parametro("@buyo_sufixo", SqlDbType.VarChar, sSufixo);
                objConexao.Carregar_Stored_Procedure(stpd);
                // Assumes the procedure returns at least one table. A DBNull price below throws in
                // Convert.ToDecimal, and the catch block resets indicador.
                if (stpd.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    indicador.Existe = true;
                    indicador.Unitario = Convert.ToDecimal(stpd.Retorno_DataSet.Tables[0].Rows[0]["buoi_unit_pric_final"]);
                    indicador.Item_Pkey = stpd.Retorno_DataSet.Tables[0].Rows[0]["buoi_Pkey"].ToString();
                }

                return null;
            }
            catch (Exception ex)
            {
                indicador = new Indicador();
                return ex;
            }
            finally
            {
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// dValor starts as the informed value and changes only when the referenced item has a
        /// positive discounted price that differs from it. For example, informed 10.00 against a
        /// reference of 9.50 gives dValor 9.50 and a message quoting 9.50. A reference price of 0
        /// keeps 10.00, and on failure dValor keeps the informed value.
        /// </summary>
        public static Exception Conferir_Indicador(string sItem_Referencia_Pkey, decimal dInformado, out decimal dValor, out string sMensagem, ConexaoSqlClient objConexao = null)
        {
            dValor = dInformado;
            sMensagem = string.Empty;
            // Returns before any connection is opened when nothing was informed or no reference
            // item key is given.
            if (dInformado == 0 || sItem_Referencia_Pkey.IsNullOrWhiteSpace()) { return null; }

            bool bFechar_Conexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // A bare item that carries only the key is passed to the price lookup.
                clsPedido_Compra_Item item = new clsPedido_Compra_Item(null);
                item.Pkey = sItem_Referencia_Pkey;
                decimal dUnitario = Pedido_Compra_Item.Pegar_Unitario_Com_Desconto(objConexao, item);
                if (dUnitario > 0 && dInformado != dUnitario)
                {
                    sMensagem = string.Format(Mensagens.Pedido_Compra_Item_Indicador_Preco_Invalido, dUnitario);
                    dValor = dUnitario;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// Checks run in this order. An indicator of 0 is Nao_Participante whatever the unit price,
        /// an equal value is Igual, a higher one is Reducao and a lower one is Aumento. For
        /// example, indicator 12 against unit 10 gives Reducao.
        /// </summary>
        public static eIndicador Classificar_Indicador(decimal dIndicador, decimal dUnitario_Com_Desconto)
        {
            if (dIndicador == 0)
            {
                return eIndicador.Nao_Participante;
            }

            if (dIndicador == dUnitario_Com_Desconto)
            {
                return eIndicador.Igual;
            }

            if (dIndicador > dUnitario_Com_Desconto)
            {
                return eIndicador.Reducao;
            }

            return eIndicador.Aumento;
        }

        /// <summary>
        /// Treats the discount as a percentage. For example, 100 with 15 gives 100 × 0.85 = 85. A
        /// discount of 100 gives 0, above 100 gives a negative price, and a negative discount
        /// raises the price.
        /// </summary>
        public static decimal Unitario_Com_Desconto(decimal dUnitario_Sem_Desconto, decimal dDesconto_Percentual)
        {
            return dUnitario_Sem_Desconto * (1M - (dDesconto_Percentual / 100.0M));
        }

        /// <summary>
        /// IPI is applied to the discounted price. For example, quantity 2, unit 100, discount 10
        /// and IPI 5 give 2 × 90 × 1.05 = 189.
        /// </summary>
        public static decimal Subtotal(decimal dQuantidade, decimal dUnitario_Sem_Desconto, decimal dDesconto_Percentual, decimal dIPI_Percentual)
        {
            return dQuantidade * Unitario_Com_Desconto(dUnitario_Sem_Desconto, dDesconto_Percentual) * (1M + (dIPI_Percentual / 100.0M));
        }

        /// <summary>
        /// Updates the item in place. For example, quantity 3, gross unit 50, discount 10 and ICMS
        /// reduction 20 give Unitario 45, Desconto_Valor 15 and ICMS base 80.
        /// </summary>
        public static void Calcular(clsPedido_Compra_Item item, decimal dReducao_ICMS_Percentual)
        {
            //Faz as contas novamente
            item.Unitario = Unitario_Com_Desconto(item.Unitario_Sem_Desconto, item.Desconto_Percentual);
            // Depends on Unitario having been recalculated on the line above, so the two
            // assignments must keep this order.
            item.Desconto_Valor = item.Quantidade * (item.Unitario_Sem_Desconto - item.Unitario);
            item.ICMS_Base_Calculo_Percentual = 100M - dReducao_ICMS_Percentual;
        }

        /// <summary>
        /// An unsaved item, passed as null, is not checked. Otherwise the new quantity may not fall
        /// below delivered plus cancelled. For example, 4 delivered and 1 cancelled reject 4,
        /// accept 5, and the message quotes 5.
        /// </summary>
        public static Exception Validar_Quantidade(clsPedido_Compra_Item item_gravado, decimal dQuantidade)
        {
            if (item_gravado == null) { return null; }

            if (dQuantidade < (item_gravado.Quantidade_Entregue + item_gravado.Quantidade_Cancelada))
            {
                return new MensagemInformativa_Exception(string.Format(Mensagens.Pedido_Compra_Item_Quantidade_Menor_Entregue, item_gravado.Quantidade_Entregue + item_gravado.Quantidade_Cancelada));
            }

            return null;
        }

        /// <summary>
        /// Entry filled by Pegar_Consultas. Its internal setters keep it read-only outside this
        /// assembly.
        /// </summary>
        public class Consulta
        {
            public string ID { get; internal set; } = string.Empty;
            public string Codigo { get; internal set; } = string.Empty;
            public string Nome { get; internal set; } = string.Empty;
        }
        /// <summary>
        /// Typed as object so that null can mean no suggestion for that value.
        /// </summary>
        public class Valores
        {
            public object Unitario { get; internal set; }
            public object ICMS { get; internal set; }
            public object IPI { get; internal set; }
            public bool Zerar_Impostos { get; internal set; }
        }
        /// <summary>
        /// The defaults describe the case where no indicator exists, which Pegar_Indicador also
        /// returns after a failure.
        /// </summary>
        public class Indicador
        {
            public bool Existe { get; internal set; } = false;
            public decimal Unitario { get; internal set; } = 0M;
            public string Item_Pkey { get; internal set; } = string.Empty;
        }
        /// <summary>
        /// Result of Classificar_Indicador. The declaration order gives the underlying values 0 to
        /// 3.
        /// </summary>
        public enum eIndicador
        {
            Nao_Participante, Igual, Reducao, Aumento
        }
    }
}
