/*
 * Loads the stock lines of one source document and, per line, the lot records behind it, through
 * stored procedures on a connection opened from GlobalUtil.Logon.String_Conexao. Each public
 * Carregar overload passes exactly one key to _Carregar. _Carregar picks the matching procedure,
 * sets Tipo from the first returned row and appends one Item per row to Itens. An Item later calls
 * Carregar_Lotes for itself, choosing its query from its own GridCol_Kard_Pkey or
 * GridCol_Seli_Pkey, and hands back fresh Lote objects through an out list. An empty result is
 * reported as a returned MensagemInformativa_Exception by _Carregar, but as an empty list by
 * Carregar_Lotes.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Estoque.Identificacao_Lote
{
    /// <summary>
    /// An instance accumulates. _Carregar never clears Itens, so loading a second document on the
    /// same object appends its rows after the first document's items. Tipo also keeps its previous
    /// value when the new first row's Tipo is neither "E" nor "S".
    /// </summary>
    public class Identificacao_Lote
    {
        #region "Enumeradores"
        /// <summary>
        /// The members have explicit numbers. _Carregar maps a Tipo column of "E" to Entrada and
        /// "S" to Saida. Any other text leaves Tipo unchanged, so a fresh object stays
        /// Desconhecido.
        /// </summary>
        public enum TipoMovimento : int
        {
            Desconhecido = 0,
            Entrada = 1,
            Saida = 2
        }
        /// <summary>
        /// Chooses which procedure the clsOrdem_Producao_Programacao overload of Carregar reaches:
        /// Filho goes to the Prom_Filho slot of _Carregar, Pai to the Prom_Pai slot.
        /// </summary>
        public enum PromTipo
        {
            Pai = 0,
            Filho = 1
        }
        #endregion
        #region "Metodos"
        public Exception Carregar(clsNota_Fiscal_Propria Nota_Fiscal_Propria)
        {
            return _Carregar(Nota_Fiscal_Propria.Pkey, null, null, null, null, null);
        }
        public Exception Carregar(clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros)
        {
            return _Carregar(null, Nota_Fiscal_Terceiros.Pkey, null, null, null, null);
        }
        public Exception Carregar(clsOrdem_Producao_Programacao Ordem_Producao_Programacao, PromTipo tipo)
        {
            // Any value other than Filho, including a number cast to PromTipo that has no member,
            // falls through to the Pai procedure.
            if (tipo == PromTipo.Filho)
                return _Carregar(null, null, Ordem_Producao_Programacao.Pkey, null, null, null);
            else
                return _Carregar(null, null, null, Ordem_Producao_Programacao.Pkey, null, null);
        }
        public Exception Carregar(Objetos.Complexos.clsKardex kardex)
        {
            return _Carregar(null, null, null, null, kardex.ID, null);
        }
        public Exception Carregar(clsPedido_Venda pedido_venda)
        {
            return _Carregar(null, null, null, null, null, pedido_venda.Pkey);
        }
        /// <summary>
        /// The keys are tested in a fixed order: kardex, Fiou, Fiin, Prom filho, Prom pai, Selo.
        /// The first one that is not blank chooses the procedure and its single parameter, and
        /// blank or whitespace strings count as absent. The public overloads fill only one slot
        /// each, so the order matters only if this method is called with several keys.
        /// </summary>
        private Exception _Carregar(String sFiou_Pkey, String sFiin_Pkey, String sFILHOS_Prom_Pkey, String sPAI_Prom_Pkey, String sKard_Pkey, String sSelo_PKey)
        {
            Stored_Procedure? objSP = null;
            //
            if (!sKard_Pkey.IsNullOrWhiteSpace())
            {
                objSP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Kardex");
                objSP.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, sKard_Pkey, false);
            }
            else if (!sFiou_Pkey.IsNullOrWhiteSpace())
            {
                objSP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Fiou");
                objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey, false);
            }
            else if (!sFiin_Pkey.IsNullOrWhiteSpace())
            {
                objSP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Fiin");
                objSP.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, sFiin_Pkey, false);
            }
            else if (!sFILHOS_Prom_Pkey.IsNullOrWhiteSpace())
            {
                objSP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Prom_Filho");
                // Guid.Parse throws a FormatException for a key that is not a GUID string, before
                // any connection is opened. The Pai and Selo branches behave the same way.
                objSP.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sFILHOS_Prom_Pkey), false);
            }
            else if (!sPAI_Prom_Pkey.IsNullOrWhiteSpace())
            {
                objSP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Prom_Pai");
                objSP.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPAI_Prom_Pkey), false);
            }
            else if (!sSelo_PKey.IsNullOrWhiteSpace())
            {
                objSP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Selo");
                objSP.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sSelo_PKey), false);
            }

            ConexaoSqlClient? objConexao = null;
            //
            try
            {
                // A new connection is created for every call. The finally block closes it only
                // when it exists and is still open, so a constructor failure that leaves
                // objConexao null is skipped there.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                //
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    //
                    string movimento = objSP.Retorno_DataSet.Tables[0].Rows[0]["Tipo"].ToString();
                    // Only the first row's Tipo sets the movement direction for the whole
                    // document; later rows are not checked.
                    if (movimento == "E")
                        Tipo = TipoMovimento.Entrada;
                    else if (movimento == "S")
                        Tipo = TipoMovimento.Saida;
                    //
                    foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        // Each row becomes one Item. The ToString calls turn a database null into
                        // an empty string, while Convert.ToDecimal on Qtde throws for DBNull.
                        Item item = new();
                        item.GridCol_Codigo = objRow["Codigo"].ToString();
                        item.GridCol_Descricao = objRow["Produto"].ToString();
                        item.GridCol_UN = objRow["prod_unit"].ToString();
                        item.GridCol_Quantidade = Convert.ToDecimal(objRow["Qtde"]);
                        item.GridCol_Prod_Pkey = objRow["prod_pkey"].ToString();
                        // The kardex and seli keys kept here are what Item.Carregar_Lotes later
                        // uses to choose its lot query.
                        item.GridCol_Kard_Pkey = objRow["kard_pkey"].ToString();
                        item.GridCol_Fiit_Pkey = objRow["fiit_pkey"].ToString();
                        item.GridCol_Seli_Pkey = objRow["seli_pkey"].ToString();
                        item.GridCol_Almx_Pkey = objRow["Almx_Pkey"].ToString();
                        //
                        Itens.Add(item);
                    }
                    //
                    return null;
                }
                //
                return new MensagemInformativa_Exception("Nenhum registro encontrado.");
            }
            catch
            {
                // Database and conversion errors leave unchanged, with their stack trace. The only
                // non-null value this method returns is the message for an empty first table.
                throw;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }
        }
        #endregion
        #region "Propriedades"
        public TipoMovimento Tipo { get; set; } = TipoMovimento.Desconhecido;
        public List<Item> Itens { get; set; } = new List<Item>();
        #endregion
    }
    /// <summary>
    /// One document line as bound to a grid. Besides the display columns it carries the keys that
    /// Carregar_Lotes and callers need to reach the related kardex, invoice item, seli and stock
    /// location records.
    /// </summary>
    public class Item
    {
        #region "Propriedades"
        #region "Grid"
        public String GridCol_Codigo { get; set; } = string.Empty;
        public String GridCol_Descricao { get; set; } = string.Empty;
        public String GridCol_UN { get; set; } = string.Empty;
        public Decimal GridCol_Quantidade { get; set; } = 0;
        public String GridCol_Prod_Pkey { get; set; } = string.Empty;
        public String GridCol_Kard_Pkey { get; set; } = string.Empty;
        public String GridCol_Fiit_Pkey { get; set; } = string.Empty;
        public String GridCol_Seli_Pkey { get; set; } = string.Empty;
        public String GridCol_Almx_Pkey { get; set; } = string.Empty;
        #endregion
        #endregion
        #region "Métodos"
        /// <summary>Carrega os lotes do item atualmente selecionado</summary>
        public Exception Carregar_Lotes(out List<Lote> Lotes)
        {
            Stored_Procedure? objSP = null;
            // The list is assigned before any query. A query that returns no rows is not an error:
            // the caller gets an empty list and a null result.
            Lotes = new List<Lote>();

            // The kardex key takes priority. The seli key is used only when the item has no kardex
            // key, and it must parse as a GUID.
            if (!GridCol_Kard_Pkey.IsNullOrWhiteSpace())
            {
                objSP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Lotes_Kard");
                objSP.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, GridCol_Kard_Pkey, false);
            }
            else if (!GridCol_Seli_Pkey.IsNullOrWhiteSpace())
            {
                objSP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Lotes_Selo");
                objSP.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_Seli_Pkey), false);
            }

            ConexaoSqlClient? objConexao = null;
            //
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);

                foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Lote lote = new Lote();
                    lote.GridCol_Klot_Pkey = objRow["klot_pkey"].ToString();
                    // Only lote_validade is tested for DBNull. The date, quantity, Comprimento and
                    // Largura conversions throw if the database sends a null in those columns.
                    lote.GridCol_Data = Convert.ToDateTime(objRow["klot_data"]);
                    lote.GridCol_Lote = objRow["klot_lote_numero_fkey"].ToString();
                    lote.GridCol_Quantidade = Convert.ToDecimal(objRow["klot_qtde"]);
                    //
                    if (!objRow["lote_validade"].Equals(DBNull.Value))
                        lote.GridCol_Validade = Convert.ToDateTime(objRow["lote_validade"]);
                    else
                        lote.GridCol_Validade = null;
                    lote.GridCol_Comprimento = Convert.ToDecimal(objRow["Comprimento"]);
                    lote.GridCol_Largura = Convert.ToDecimal(objRow["Largura"]);
                    // A null location becomes an empty string, because DBNull.ToString returns
                    // one.
                    lote.GridCol_Localizacao = objRow["lote_localizacao"].ToString();
                    //
                    Lotes.Add(lote);
                }
                //
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }
        }
        public Exception Adicionar(String sLote, Decimal dComprimento, Decimal dLargura, Decimal dQuantidade)
        {
            return null;
        }
        #endregion
    }
    /// <summary>
    /// Holds one row of a Carregar_Lotes result. GridCol_Validade is the only nullable member,
    /// matching the DBNull test on lote_validade.
    /// </summary>
    public class Lote
    {
        #region "Propriedades"
        #region "Grid"
        public String GridCol_Klot_Pkey { get; set; } = string.Empty;
        public DateTime GridCol_Data { get; set; } = DateTime.MinValue;
        public String GridCol_Lote { get; set; } = string.Empty;
        public Decimal GridCol_Quantidade { get; set; } = 0;
        public DateTime? GridCol_Validade { get; set; } = null;
        public Decimal GridCol_Comprimento { get; set; } = 0;
        public Decimal GridCol_Largura { get; set; } = 0;
        public String GridCol_Localizacao { get; set; } = string.Empty;
        #endregion
        #endregion
    }
}
