/*
 * Loads the items of a lot identification for one source document and records whether the movement
 * is an entry or an exit. Each public Carregar overload puts its document key into a single
 * argument slot of _Carregar. _Carregar picks the matching stored procedure, runs it on a new
 * connection built from the logged-in connection string, and turns every returned row into an Item
 * appended to Itens. Tipo is taken from the first row only. A null return means success, an empty
 * result returns an informative exception, and any other failure is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Negocios.Estoque.Identificacao_Lote
{
    public class Identificacao_Lote
    {
        #region Atributos

        #endregion

        #region Propriedades

        /// <summary>
        /// Selects the production-schedule procedure Carregar uses: Filho leads to the _Prom_Filho
        /// procedure, and Pai to the _Prom_Pai one.
        /// </summary>
        public enum PromTipo
        {
            Pai,
            Filho
        }

        public enum TipoMovimento
        {
            Desconhecido,
            Entrada,
            Saida
        }

        /// <summary>
        /// Starts as Desconhecido and keeps its current value when no rows load or when the first
        /// row's Tipo is neither "E" nor "S".
        /// </summary>
        public TipoMovimento Tipo
        {
            get;
            set;
        } = TipoMovimento.Desconhecido;

        /// <summary>
        /// _Carregar appends rows here and never clears the list, so two loads on the same instance
        /// leave the items of both calls.
        /// </summary>
        public List<Item> Itens
        {
            get;
            set;
        } = new List<Item>();

        #endregion

        #region Construtores

        public Identificacao_Lote()
        { }

        #endregion

        #region Métodos

        public Exception Carregar(clsNota_Fiscal_Propria Nota_Fiscal_Propria)
        {
            return _Carregar(Nota_Fiscal_Propria.Pkey, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        public Exception Carregar(clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros)
        {
            return _Carregar(string.Empty, Nota_Fiscal_Terceiros.Pkey, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Only PromTipo.Filho sends the key to the child slot; Pai, and any other value, goes to
        /// the parent slot.
        /// </summary>
        public Exception Carregar(clsOrdem_Producao_Programacao Ordem_Producao_Programacao, PromTipo tipo)
        {
            if (tipo == PromTipo.Filho)
                return _Carregar(string.Empty, string.Empty, Ordem_Producao_Programacao.Pkey, string.Empty, string.Empty, string.Empty);
            else
                return _Carregar(string.Empty, string.Empty, string.Empty, Ordem_Producao_Programacao.Pkey, string.Empty, string.Empty);
        }

        public Exception Carregar(clsKardex kardex)
        {
            return _Carregar(string.Empty, string.Empty, string.Empty, string.Empty, kardex.ID, string.Empty);
        }

        public Exception Carregar(clsPedido_Venda pedido_venda)
        {
            return _Carregar(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, pedido_venda.Pkey);
        }

        /// <summary>
        /// If more than one key is non-blank, the checks below decide which one is used, in this
        /// order: sKard_Pkey, sFiou_Pkey, sFiin_Pkey, sFILHOS_Prom_Pkey, sPAI_Prom_Pkey,
        /// sSelo_PKey.
        /// </summary>
        private Exception _Carregar(string sFiou_Pkey, string sFiin_Pkey, string sFILHOS_Prom_Pkey, string sPAI_Prom_Pkey, string sKard_Pkey, string sSelo_PKey)
        {
            Stored_Procedure SP = null;

            if (!string.IsNullOrWhiteSpace(sKard_Pkey))
            {
                SP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Kardex");
                SP.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, sKard_Pkey);
            }
            else if (!string.IsNullOrWhiteSpace(sFiou_Pkey))
            {
                SP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Fiou");
                SP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
            }
            else if (!string.IsNullOrWhiteSpace(sFiin_Pkey))
            {
                SP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Fiin");
                SP.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, sFiin_Pkey);
            }
            else if (!string.IsNullOrWhiteSpace(sFILHOS_Prom_Pkey))
            {
                SP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Prom_Filho");
                // Guid.Parse throws FormatException for text that is not a GUID, and it runs
                // before the try block; the same holds for the parent and sSelo_PKey branches.
                SP.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sFILHOS_Prom_Pkey));
            }
            else if (!string.IsNullOrWhiteSpace(sPAI_Prom_Pkey))
            {
                SP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Prom_Pai");
                SP.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPAI_Prom_Pkey));
            }
            else if (!string.IsNullOrWhiteSpace(sSelo_PKey))
            {
                SP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Selo");
                SP.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sSelo_PKey));
            }

            ConexaoSqlClient ObjConexao = null;

            try
            {
                // A new connection object is created on every call, and the finally block closes
                // it when it is open.
                ObjConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                ObjConexao.Carregar_Stored_Procedure(SP);

                // An empty result is not thrown; it becomes the informative exception returned
                // below, and Tipo and Itens stay unchanged.
                if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // Only the first row sets the movement type; the Tipo values of later rows are
                    // never checked.
                    string Tipo_Movimento = SP.Retorno_DataSet.Tables[0].Rows[0]["Tipo"].ToString();
                    
                    if(Tipo_Movimento == "E")
                        Tipo = TipoMovimento.Entrada;
                    else if (Tipo_Movimento == "S")
                        Tipo = TipoMovimento.Saida;

                    foreach(DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
                    {
                        Itens.Add(
                            new Item
                            {
                                GridCol_Codigo = dr["Codigo"].ToString(),
                                GridCol_Descricao = dr["Produto"].ToString(),
                                GridCol_UN = dr["prod_unit"].ToString(),
                                GridCol_Quantidade = Convert.ToDecimal(dr["Qtde"]),

                                GridCol_Prod_Pkey = dr["prod_pkey"].ToString(),
                                GridCol_Kard_Pkey = dr["kard_pkey"].ToString(),
                                GridCol_Fiit_Pkey = dr["fiit_pkey"].ToString(),
                                GridCol_Seli_Pkey = dr["seli_pkey"].ToString(),
                                GridCol_Almx_Pkey = dr["Almx_Pkey"].ToString()
                            }
                        );
                    }

                    return null;
                }
                else
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Nenhum registro encontrado.");
            }
            catch
            {
                // A bare rethrow keeps the original stack trace, so database and conversion errors
                // reach the caller as exceptions, unlike the not-found case, which is returned.
                throw;
            }
            finally
            {
                if (ObjConexao != null && ObjConexao.Estado_Conexao == ConnectionState.Open) ObjConexao.Fechar();
            }
        }

        #endregion
    }
}
