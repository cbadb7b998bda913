/*
 * Holds one conversion rule between two units of measure and converts quantities with it. Carregar
 * fetches the row by its GUID key, and _Carregar_Campos copies the columns into the fields. It
 * stores only the keys of the two units and clears their cached objects. The unit properties then
 * load each clsUnidade_Medida on first read, either on the open connection or on a separate one
 * that is closed afterwards. Pegar_Quantidade_Total_Destino uses only the two stored quantities,
 * so Carregar or both quantity setters must run first.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Unit conversion mask: Quantidade_Origem units of the origin unit of measure equal
    /// Quantidade_Destino units of the destination unit.
    /// </summary>
    public class clsMascara_Unidade : ClasseBase
    {
        /// <summary>
        /// Holds the key as GUID text. Carregar requires it to be non-blank and parses it, and
        /// _Carregar_Campos overwrites it with the key read back from the row.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Chave primária
        /// </summary>
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        /// <summary>
        /// Key of the origin unit. The loader fills only this key, and the object beside it stays
        /// null until the getter is read.
        /// </summary>
        private string myPumc_orig_unme_fkey = string.Empty;
        private clsUnidade_Medida myUnidade_Medida_Origem = null;
        public clsUnidade_Medida Unidade_Medida_Origem
        {
            get
            {
                // The unit loads once. After a load the cached object is non-null and the key is
                // not checked again until _Carregar_Campos or the setter resets it. An empty key
                // returns null without touching the database.
                if (myUnidade_Medida_Origem == null && myPumc_orig_unme_fkey != string.Empty)
                {
                    // With an open connection the unit shares it, so the load runs inside the
                    // caller's connection. Otherwise the unit gets its own connection from the
                    // connection string and closes it after the load, so no connection is left
                    // open.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUnidade_Medida_Origem = new clsUnidade_Medida(mySessao, myConexao);
                        myUnidade_Medida_Origem.ID = myPumc_orig_unme_fkey;
                        myUnidade_Medida_Origem.Carregar();
                    }
                    else
                    {
                        myUnidade_Medida_Origem = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                        myUnidade_Medida_Origem.ID = myPumc_orig_unme_fkey;
                        myUnidade_Medida_Origem.Carregar();
                        myUnidade_Medida_Origem.Conexao.Fechar();
                    }
                }
                return myUnidade_Medida_Origem;
            }
            set
            {
                myUnidade_Medida_Origem = value;
                // Setting null leaves the key empty, so a later read returns null without trying
                // to load a unit.
                myPumc_orig_unme_fkey = myUnidade_Medida_Origem?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Key of the destination unit, filled and cleared by the same steps as the origin key.
        /// </summary>
        private string myPumc_dest_unme_fkey = string.Empty;
        private clsUnidade_Medida myUnidade_Medida_Destino = null;
        public clsUnidade_Medida Unidade_Medida_Destino
        {
            get
            {
                if (myUnidade_Medida_Destino == null && myPumc_dest_unme_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUnidade_Medida_Destino = new clsUnidade_Medida(mySessao, myConexao);
                        myUnidade_Medida_Destino.ID = myPumc_dest_unme_fkey;
                        myUnidade_Medida_Destino.Carregar();
                    }
                    else
                    {
                        myUnidade_Medida_Destino = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                        myUnidade_Medida_Destino.ID = myPumc_dest_unme_fkey;
                        myUnidade_Medida_Destino.Carregar();
                        myUnidade_Medida_Destino.Conexao.Fechar();
                    }
                }
                return myUnidade_Medida_Destino;
            }
            set
            {
                myUnidade_Medida_Destino = value;
                // Works like the origin setter: the key follows the assigned unit's ID, and a null
                // value leaves it empty.
                myPumc_dest_unme_fkey = myUnidade_Medida_Destino?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// The field and property declarations are interleaved crosswise, but each property reads
        /// and writes the field with its own name.
        /// </summary>
        private decimal myQuantidade_Origem = default;
        public decimal Quantidade_Destino
        {
            get
            {
                return myQuantidade_Destino;
            }
            set
            {
                myQuantidade_Destino = value;
            }
        }

        private decimal myQuantidade_Destino = default;
        public decimal Quantidade_Origem
        {
            get
            {
                return myQuantidade_Origem;
            }
            set
            {
                myQuantidade_Origem = value;
            }
        }

        /// <summary>
        /// The three constructors differ only in what they pass to ClasseBase: the session alone, a
        /// connection string, or an existing connection object that later loads will share.
        /// </summary>
        public clsMascara_Unidade(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsMascara_Unidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsMascara_Unidade(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns true when the row was found and loaded, and false when the procedure returned no
        /// rows. When it returns false, every field keeps its previous value. A blank ID throws
        /// before any database call.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsMascara_Unidade_Carregar_ID");
            // The ID must be a GUID string; Guid.Parse throws FormatException before the try
            // block, so that error is not passed through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, System.Guid.Parse(myID)); ;
            try
            {
                // Any failure during the call is rethrown through Erros.Traduzir_Erro, so callers
                // see the translated exception and not the raw one.
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only the first row of the first table is read, and any further rows are ignored.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            // The result is taken here, before the DataSet is disposed on the next line, so the
            // row count is read a second time before cleanup and not after it.
            bool functionReturnValue = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return functionReturnValue;
        }

        /// <summary>
        /// Assumes at least one row. It replaces both unit keys and sets both cached units to null,
        /// so a unit loaded for an earlier ID is never returned for the new one.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["pumc_pkey"].ToString();
            myPumc_orig_unme_fkey = dsQry.Tables[0].Rows[0]["pumc_orig_unme_fkey"].ToString();
            myUnidade_Medida_Origem = null;
            myPumc_dest_unme_fkey = dsQry.Tables[0].Rows[0]["pumc_dest_unme_fkey"].ToString();
            myUnidade_Medida_Destino = null;
            // Convert.ToDecimal throws InvalidCastException on DBNull, so the row must carry both
            // quantities.
            myQuantidade_Origem = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pumc_orig_qtde"]);
            myQuantidade_Destino = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pumc_dest_qtde"]);
        }

        /// <summary>
        /// Converts a total in origin units to destination units. For example, with origin 12 and
        /// destination 1, a total of 24 gives 24 / 12 * 1 = 2.
        /// </summary>
        public decimal Pegar_Quantidade_Total_Destino(decimal dOrigem_Quantidade_Total)
        {
            // If either quantity is zero or negative the result is zero, which avoids dividing by
            // zero.
            if (myQuantidade_Origem > decimal.Zero && myQuantidade_Destino > decimal.Zero)
                return dOrigem_Quantidade_Total / myQuantidade_Origem * myQuantidade_Destino;
            else
                return decimal.Zero;
        }
    }
}
