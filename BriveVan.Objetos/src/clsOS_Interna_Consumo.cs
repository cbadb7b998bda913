/*
 * Stores one consumption record that links an internal order, a Kardex entry and an operator by
 * their string keys, saving and reading it through stored procedures on the base class connection.
 * Inserir sends the three keys to the insert procedure and adopts the returned key as ID. Carregar
 * reads a row by ID, and _Carregar_Campos swaps in the stored keys while dropping any cached
 * objects. The related objects are fetched only when their properties are first read. Assigning an
 * object through a property sets both the cache and the key, so Inserir stores whichever object
 * was assigned last.
 */
using CALTARIX;
using Exceptions = CALTARIX.Exceptions;
using BriveVan.Objetos.Complexos;
using System;
using System.Data;
using System.IO.Compression;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Part consumed by an internal order. It links the order, a Kardex entry and an operator by
    /// key, and loads each one lazily the same way clsOS_Interna does.
    /// </summary>
    public class clsOS_Interna_Consumo : ClasseBase
    {
        #region "Propriedades"

        /// <summary>
        /// Cached order: it stays null until the getter loads it or the setter assigns it, and
        /// _Carregar_Campos resets it to null.
        /// </summary>
        private clsOS_Interna myOS_Interna;
        public clsOS_Interna OS_Iterna
        {
            // Returns null while the order key is blank. The boolean from Carregar is ignored, so
            // a key with no matching row still yields an object whose ID is set but whose other
            // fields were never filled.
            get
            {
                // With an open shared connection the order loads on it. Otherwise it opens its own
                // connection and closes it once Carregar returns.
                if (myOS_Interna == null && myOsin_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOS_Interna = new clsOS_Interna(mySessao, myConexao);
                        myOS_Interna.ID = myOsin_ID;
                        myOS_Interna.Carregar();
                    }
                    else
                    {
                        myOS_Interna = new clsOS_Interna(mySessao, myConexao.String_Conexao);
                        myOS_Interna.ID = myOsin_ID;
                        myOS_Interna.Carregar();
                        myOS_Interna.Conexao.Fechar();
                    }
                }

                return myOS_Interna;
            }
            set
            {
                // The value must not be null, because its ID is read to keep myOsin_ID in step,
                // and Inserir sends that key rather than the object.
                myOS_Interna = value;
                myOsin_ID = myOS_Interna.ID;
            }
        }

        /// <summary>
        /// Blank until Inserir or _Carregar_Campos fills it. Carregar sends it as an Int, so it
        /// must hold a whole number there.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        private string myOsin_ID = string.Empty;

        private string mykard_ID = string.Empty;
        private clsKardex myKardex;
        public clsKardex Kardex
        {
            get
            {
                // Same load-and-cache rule as the order getter, keyed by mykard_ID, and likewise
                // it does not check whether Carregar found a row.
                if (myKardex == null && mykard_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myKardex = new clsKardex(mySessao, myConexao);
                        myKardex.ID = mykard_ID;
                        myKardex.Carregar();
                    }
                    else
                    {
                        myKardex = new clsKardex(mySessao, myConexao.String_Conexao);
                        myKardex.ID = mykard_ID;
                        myKardex.Carregar();
                        myKardex.Conexao.Fechar();
                    }
                }

                return myKardex;
            }
            set
            {
                myKardex = value;
                mykard_ID = myKardex.ID;
            }
        }

        private string myTcpr_ID = string.Empty;

        clsOperadores myOperador;
        public clsOperadores Operador
        {
            get
            {
                // Same load-and-cache rule as the other two getters, keyed by myTcpr_ID.
                if (myOperador == null && myTcpr_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOperador = new clsOperadores(mySessao, myConexao);
                        myOperador.ID = myTcpr_ID;
                        myOperador.Carregar();
                    }
                    else
                    {
                        myOperador = new clsOperadores(mySessao, myConexao.String_Conexao);
                        myOperador.ID = myTcpr_ID;
                        myOperador.Carregar();
                        myOperador.Conexao.Fechar();
                    }
                }

                return myOperador;
            }
            set
            {
                myOperador = value;
                myTcpr_ID = myOperador.ID;
            }
        }


        #endregion

        public clsOS_Interna_Consumo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOS_Interna_Consumo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Passing a shared connection lets the lazy getters load related records on it while it is
        /// open, instead of opening and closing their own.
        /// </summary>
        public clsOS_Interna_Consumo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// There is no update path, so every call inserts a new row. ID takes the returned key only
        /// when it was blank.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure sp;

            sp = new Stored_Procedure("sp_clsOS_Interna_Consumo_Salvar_Inserir");
            // @chave receives the new row's integer key, which is read back through Retorno_Valor
            // after execution.
            sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);


            // Keys go out as VarChar strings, so an unset link is sent as an empty string.
            sp.Adicionar_Parametro("@osics_osin_id", SqlDbType.VarChar, myOsin_ID);
            sp.Adicionar_Parametro("@osics_kard_fkey", SqlDbType.VarChar, mykard_ID);
            sp.Adicionar_Parametro("@osics_tcpr_fkey", SqlDbType.VarChar, myTcpr_ID);                        
            
            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception err)
            {
                // Every failure is rethrown through Traduzir_Erro, so the steps below run only
                // after a successful insert.
                throw Exceptions.Erros.Traduzir_Erro(err);
            }

            // A failed insert rethrows above, so ID stays blank in that case.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                // Example: if the procedure returns 57 and ID was blank, ID becomes "57". If ID
                // already held "12", it stays "12" and the new key is discarded.
                this.ID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns false and leaves fields unchanged when no row matches.
        /// </summary>
        public bool Carregar()
        {
            // A blank or whitespace ID is rejected before any database call.
            if (this.ID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsOS_Interna_Consumo_Carregar_ID");
            sp.Adicionar_Parametro("@osics_id", SqlDbType.Int, this.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Exceptions.Erros.Traduzir_Erro(err);
            }

            // Only the first row is read, even if the procedure returns more.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            // The row count is taken before the DataSet is disposed, since the return value
            // depends on it.
            bool Retorno = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return Retorno;
        }


        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded. The related objects are not fetched here but on their
            // first access.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["osics_id"].ToString();
            // Each cached object is cleared before its key is replaced, so the lazy getters load
            // the records for the new keys instead of returning stale ones.
            myOS_Interna = null;
            myOsin_ID = dsQry.Tables[0].Rows[0]["osics_osin_id"].ToString();
            myKardex = null;
            mykard_ID = dsQry.Tables[0].Rows[0]["osics_kard_fkey"].ToString();
            myOperador = null;
            myTcpr_ID = dsQry.Tables[0].Rows[0]["osics_tcpr_fkey"].ToString();            
        }
    }
}
