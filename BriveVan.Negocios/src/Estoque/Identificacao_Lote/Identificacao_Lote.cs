/*
 * Loads the items of one source document (own invoice, third-party invoice, production order as
 * child or parent, kardex entry or sales order) together with their lots. Each public Carregar
 * overload puts its key into one of the six string slots of _Carregar and leaves the rest empty.
 * _Carregar picks a stored procedure from the first non-blank key in a fixed order and runs it on
 * a connection of its own. It then sets Tipo from the first row, builds Itens with one Item per
 * row, and calls Carregar_Lotes on each item. Failures come back as a returned Exception and
 * success as null.
 */
using System;
using System.Data;

using System.Collections.Generic;

using CALTARIX;
using CALTARIX.Extensions;

//BriveVan.Objetos
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;

//BriveVan.Negocios.Std
using BriveVan.Negocios;

namespace BriveVan.Negocios.Estoque.Identificacao_Lote
{
    /// <summary>
    /// Regra para montar o documento com todos os lotes de entrada e saída
    /// </summary>
    public class Identificacao_Lote
    {
        #region Classes filhas

        /// <summary>
        /// Desconhecido is the zero value, so a new instance starts with it. _Carregar does not
        /// reset Tipo, so a "Tipo" column other than "E" or "S" leaves the value that was set
        /// before.
        /// </summary>
        public enum TipoMovimento
        {
            Desconhecido = 0,
            Entrada = 1,
            Saida = 2,
        }

        /// <summary>
        /// Chooses the production-order procedure in the Ordem_Producao_Programacao overload. Filho
        /// selects the Prom_Filho procedure, and every other value selects Prom_Pai.
        /// </summary>
        public enum PromTipo
        {
            Pai = 0,
            Filho = 1,
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Determina se é entrada ou saída
        /// </summary>
        public TipoMovimento Tipo { get; set; }

        /// <summary>
        /// Armazena os itens que serão consultados
        /// </summary>
        public List<Item> Itens { get; set; } = new List<Item>();

        #endregion

        #region Métodos

        /// <summary>
        /// Carrega todos os itens e os lotes, com base nos 
        /// itens do documento de saída passado como parâmetro.
        /// </summary>
        public Exception Carregar(clsNota_Fiscal_Propria Nota_Fiscal_Propria)
        {
            // The key goes into the first slot, so _Carregar runs the Fiou procedure.
            return _Carregar(Nota_Fiscal_Propria.Pkey, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Carrega todos os itens e os lotes, com base nos 
        /// itens do documento de entrada passado como parâmetro.
        /// </summary>
        public Exception Carregar(clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros)
        {
            // The key goes into the second slot, so _Carregar runs the Fiin procedure.
            return _Carregar(string.Empty, Nota_Fiscal_Terceiros.Pkey, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        public Exception Carregar(clsOrdem_Producao_Programacao Ordem_Producao_Programacao, PromTipo tipo)
        {
            // Only Filho is tested, so Pai and any other cast value take the else branch.
            if (tipo == PromTipo.Filho)
            {
                return _Carregar(string.Empty, string.Empty, Ordem_Producao_Programacao.Pkey, string.Empty, string.Empty, string.Empty);
            }
            else
            {
                return _Carregar(string.Empty, string.Empty, string.Empty, Ordem_Producao_Programacao.Pkey, string.Empty, string.Empty);
            }
        }

        public Exception Carregar(clsKardex kardex)
        {
            // The kardex ID goes into the fifth slot. _Carregar checks that slot first and sends
            // it as an Int parameter.
            return _Carregar(string.Empty, string.Empty, string.Empty, string.Empty, kardex.ID, string.Empty);
        }

        /// <summary>
        /// Carrega todos os itens e os lotes, com base nos 
        /// itens do pedido de venda passado como parâmetro.
        /// </summary>
        public Exception Carregar(clsPedido_Venda pedido_venda)
        {
            // The key goes into the last slot, which feeds the Selo procedure. It must parse as a
            // Guid, because that branch calls Guid.Parse on it.
            return _Carregar(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, pedido_venda.Pkey);
        }

        #endregion

        #region Aninhados

        /// <summary>
        /// Trata das informações nos lotes e validade dos itens
        /// </summary>
        private Exception _Carregar(string sFiou_Pkey, string sFiin_Pkey, string sFILHOS_Prom_Pkey, string sPAI_Prom_Pkey, string sKard_Pkey, string sSelo_PKey)
        {
            // The branches below check the keys in this order: kardex, own invoice, third-party
            // invoice, production child, production parent, sales order. The first non-blank key
            // wins, and the others are ignored.
            Stored_Procedure objStored_Procedure = null;

            if (!sKard_Pkey.IsNullOrWhiteSpace())
            {
                objStored_Procedure = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Kardex");

                objStored_Procedure.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, sKard_Pkey, false);
            }
            else if (!sFiou_Pkey.IsNullOrWhiteSpace())
            {
                objStored_Procedure = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Fiou");

                objStored_Procedure.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey, false);
            }
            else if (!sFiin_Pkey.IsNullOrWhiteSpace())
            {
                objStored_Procedure = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Fiin");
                objStored_Procedure.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, sFiin_Pkey, false);
            }
            else if (!sFILHOS_Prom_Pkey.IsNullOrWhiteSpace())
            {
                objStored_Procedure = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Prom_Filho");

                // Guid.Parse runs before the try block. A key that is not a valid Guid therefore
                // throws a FormatException to the caller instead of being returned like the other
                // errors.
                objStored_Procedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(sFILHOS_Prom_Pkey), false);
            }
            else if (!sPAI_Prom_Pkey.IsNullOrWhiteSpace())
            {
                objStored_Procedure = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Prom_Pai");

                objStored_Procedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(sPAI_Prom_Pkey), false);
            }
            else if (!sSelo_PKey.IsNullOrWhiteSpace())
            {
                objStored_Procedure = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Selo");

                objStored_Procedure.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(sSelo_PKey), false);
            }
            
            // All six keys were blank. No connection is opened and an informative exception is
            // returned.
            if (objStored_Procedure == null)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Nenhum documento foi informado para a identificação de lotes.");
            }
            
            ConexaoSqlClient objConexao = null;

            //Abre a conexão de maneira separada
            try
            {
                // Itens is replaced at the start of every load, so items from an earlier call are
                // dropped even when this query then fails.
                Itens = new List<Item>();

                //Conexão 
                objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                // An empty result returns an informative exception and leaves Itens empty.
                if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Nenhum registro encontrado.");
                }

                // Only the first row decides Tipo, and every item built below receives that same
                // value.
                string sTipoMovimento = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Tipo"].ToString();

                if (sTipoMovimento == "E")
                {
                    Tipo = TipoMovimento.Entrada;
                }
                else if (sTipoMovimento == "S")
                {
                    Tipo = TipoMovimento.Saida;
                }

                foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    Item objItem = new Item();

                    objItem.Tipo = Tipo;
                    objItem.GridCol_Codigo = dr["Codigo"].ToString();
                    objItem.GridCol_Descricao = dr["Produto"].ToString();
                    objItem.GridCol_UN = dr["prod_unit"].ToString();
                    // Convert.ToDecimal throws on a DBNull quantity. The catch below then returns
                    // that exception instead of building a partial item.
                    objItem.GridCol_Quantidade = Convert.ToDecimal(dr["Qtde"]);
                    objItem.GridCol_Prod_Pkey = dr["prod_pkey"].ToString();
                    objItem.GridCol_Kard_Pkey = dr["kard_pkey"].ToString();
                    objItem.GridCol_Fiit_Pkey = dr["fiit_pkey"].ToString();
                    objItem.GridCol_Seli_Pkey = dr["seli_pkey"].ToString();
                    objItem.GridCol_Almx_Pkey = dr["Almx_Pkey"].ToString();
                    
                    Itens.Add(objItem);
                }

                // Lots are loaded only after every row has been added. The list handed back
                // through the out parameter is not kept here.
                foreach (Item objItem_Carregado in Itens)
                {
                    List<Lote> Lotes = null;

                    var objRetorno = objItem_Carregado.Carregar_Lotes(out Lotes);

                    // The first item whose lot load returns an error stops the loop. That error is
                    // returned, later items keep no lots, and Itens stays filled.
                    if (objRetorno != null)
                    {
                        return objRetorno;
                    }
                }

                return null;
            }
            catch (Exception exc)
            {
                // Any exception from connecting, running the procedure or converting a column is
                // returned instead of thrown.
                return exc;
            }
            finally
            {
                // The finally block also runs on the early returns inside the try, so the
                // connection is closed on every exit once it has been opened.
                if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open))
                {
                    objConexao.Fechar();
                }
            }
        }

        #endregion
    }
}
