/*
 * Holds one loaded item row and fetches the lots behind it. Carregar_Lotes picks a stored
 * procedure from the item's GridCol_Kard_Pkey or, when that is blank, from its GridCol_Seli_Pkey.
 * It runs the procedure on a new connection and maps every result row into a Lote, returned
 * through the out list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EVRANO;
using CALTARIX.Std.Extensions;
using BriveVan.Global;

namespace BriveVan.Negocios.Estoque.Identificacao_Lote
{
    /// <summary>
    /// Identificacao_Lote._Carregar fills these objects; their key properties decide which lot
    /// query Carregar_Lotes runs.
    /// </summary>
    public class Item
    {
        #region Atributos

        #endregion

        #region Propriedades

        public string GridCol_Codigo
        {
            get;
            set;
        } = string.Empty;

        public string GridCol_Descricao
        {
            get;
            set;
        } = string.Empty;

        public string GridCol_UN
        {
            get;
            set;
        } = string.Empty;

        public double GridCol_Quantidade
        {
            get;
            set;
        } = 0;

        public string GridCol_Prod_Pkey
        {
            get;
            set;
        } = string.Empty;

        public string GridCol_Kard_Pkey
        {
            get;
            set;
        } = string.Empty;

        public string GridCol_Fiit_Pkey
        {
            get;
            set;
        } = string.Empty;

        public string GridCol_Seli_Pkey
        {
            get;
            set;
        } = string.Empty;

        public string GridCol_Almx_Pkey
        {
            get;
            set;
        } = string.Empty;

        #endregion

        #region Construtores

        public Item()
        {

        }

        #endregion

        #region Métodos

        /// <summary>
        /// Returns null on success even when no rows come back, which leaves Lotes empty; database
        /// errors are rethrown, not returned.
        /// </summary>
        public Exception Carregar_Lotes(out List<Lote> Lotes)
        {
            Stored_Procedure SP = null;
            // Lotes is assigned before any other work, so on a normal return the out list is never
            // null.
            Lotes = new List<Lote>();

            // The kardex key wins when both keys are filled; GridCol_Seli_Pkey is used only when
            // the kardex key is blank.
            if(!GridCol_Kard_Pkey.IsNullOrWhiteSpace())
            {
                SP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Lotes_Kard");
                SP.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, GridCol_Kard_Pkey);
            }
            else if(!GridCol_Seli_Pkey.IsNullOrWhiteSpace())
            {
                SP = new Stored_Procedure("sp_Negocios_Identificacao_Lote_Carregar_Lotes_Selo");
                // Guid.Parse throws FormatException before the try block if GridCol_Seli_Pkey is
                // not GUID text.
                SP.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_Seli_Pkey));
            }

            ConexaoSqlClient ObjConexao = null;

            try
            {
                ObjConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                ObjConexao.Carregar_Stored_Procedure(SP);

                foreach(DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
                {
                    Lote Lote = new Lote();

                    Lote.GridCol_Klot_Pkey = dr["klot_pkey"].ToString();
                    Lote.GridCol_Data = Convert.ToDateTime(dr["klot_data"]);
                    Lote.GridCol_Lote = dr["klot_lote_numero_fkey"].ToString();
                    Lote.GridCol_Quantidade = Convert.ToDouble(dr["klot_qtde"]);


                    // A NULL expiry in the result maps to a null GridCol_Validade rather than to a
                    // sentinel date.
                    if (!dr["lote_validade"].Equals(DBNull.Value))
                        Lote.GridCol_Validade = Convert.ToDateTime(dr["lote_validade"]);
                    else
                        Lote.GridCol_Validade = null;

                    Lote.GridCol_Comprimento = Convert.ToDouble(dr["Comprimento"]);
                    Lote.GridCol_Largura = Convert.ToDouble(dr["Largura"]);
                    Lote.GridCol_Localizacao = dr["lote_localizacao"].ToString();


                    Lotes.Add(Lote);
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // The connection is closed only when it was created and is open, so a failure
                // while creating it causes no second exception here.
                if (ObjConexao != null && ObjConexao.Estado_Conexao == ConnectionState.Open) ObjConexao.Fechar();
            }
        }

        public Exception Adicionar(string sLote, double dComprimento, double dLargura, double dQuantidade)
        {
            return null;

        }

        #endregion
    }
}
