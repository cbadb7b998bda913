/*
 * Joins three related records by their keys and can insert the join row or load it back.
 * OS_Iterna, Kardex and Operador each store only a string key until they are first read. Each then
 * builds and loads its object, using the open connection or a separate one that is closed right
 * after loading. Inserir sends the three stored keys to the insert procedure and sets ID from the
 * return value only if ID was blank. Carregar reads by ID, and _Carregar_Campos replaces the keys
 * and drops the cached objects so that later reads load the matching records.
 */
using EVRANO;
using EVRANO.Enumeradores;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos

{
    #region classe : 
    public class clsOS_Interna_Consumo : ClasseBase 
    {
        #region Construtores 
        public clsOS_Interna_Consumo(clsSessao objSessao) : base(objSessao) { }
        public clsOS_Interna_Consumo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsOS_Interna_Consumo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Propriedades
        public string ID { get; set; } = string.Empty;
        private string myOsin_ID = string.Empty;
        private clsOS_Interna myOS_Interna = null;
        public clsOS_Interna OS_Iterna
        {
            get
            {



                // A query runs only on the first read after the key changes; until the setter or
                // _Carregar_Campos replaces the cached object, it is returned as is.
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
                        // Como o objeto foi instanciado (Conectado ao banco), mas o
                        // Objeto referenciado NÃO foi pedido para ficar conectado, vamos desconectar
                        myOS_Interna.Conexao.Fechar();
                    }


                }



                return myOS_Interna;


            }
            // The value must not be null, because its ID is read with no null check; a null throws
            // NullReferenceException after the field has already been set to null.
            set
            {

                myOS_Interna = value;

                myOsin_ID = myOS_Interna.ID;



            }

        }
        /// <summary>
        /// Key for Kardex, whose type lives in the BriveVan.Objetos.Complexos namespace.
        /// </summary>
        private string mykard_ID = string.Empty;
        private BriveVan.Objetos.Complexos.clsKardex myKardex = null;
        public BriveVan.Objetos.Complexos.clsKardex Kardex
        {
            get
            {



                // The same lazy rule applies: load once when the key is set and nothing is cached,
                // then reuse.
                if (myKardex == null && mykard_ID != string.Empty)


                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myKardex = new BriveVan.Objetos.Complexos.clsKardex(mySessao, myConexao);
                        myKardex.ID = mykard_ID;
                        myKardex.Carregar();
                    }
                    else
                    {
                        myKardex = new BriveVan.Objetos.Complexos.clsKardex(mySessao, myConexao.String_Conexao);
                        myKardex.ID = mykard_ID;
                        myKardex.Carregar();
                        // Como o objeto foi instanciado (Conectado ao banco), mas o
                        // Objeto referenciado NÃO foi pedido para ficar conectado, vamos desconectar
                        myKardex.Conexao.Fechar();
                    }


                }



                return myKardex;


            }
            // As with OS_Iterna, a null value throws when its ID is read.
            set
            {

                myKardex = value;

                mykard_ID = myKardex.ID;



            }

        }
        private string myTcpr_ID = string.Empty;
        private clsOperadores myOperador = null;
        public clsOperadores Operador
        {
            get
            {



                // The operator loads on first read once a key is known, through the same
                // open-or-separate connection choice as the other two links.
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
                        // Como o objeto foi instanciado (Conectado ao banco), mas o
                        // Objeto referenciado NÃO foi pedido para ficar conectado, vamos desconectar
                        myOperador.Conexao.Fechar();
                    }


                }



                return myOperador;


            }
            // The assigned operator must not be null, because its ID is copied directly.
            set
            {

                myOperador = value;

                myTcpr_ID = myOperador.ID;



            }

        }
        #endregion

        #region Funções e Procedures Privadas
        /// <summary>
        /// No key is checked before the call, so links that were never set are sent as empty
        /// strings.
        /// </summary>
        public void Inserir()
        {

            Stored_Procedure objQuery;

            objQuery = new Stored_Procedure("sp_clsOS_Interna_Consumo_Salvar_Inserir");
            objQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objQuery.Adicionar_Parametro("@osics_osin_id", SqlDbType.VarChar, myOsin_ID, false);
            objQuery.Adicionar_Parametro("@osics_kard_fkey", SqlDbType.VarChar, mykard_ID, false);
            objQuery.Adicionar_Parametro("@osics_tcpr_fkey", SqlDbType.VarChar, myTcpr_ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID takes the returned key only if it was blank. If ID was already set, the insert
            // still runs, but ID keeps its old value and myCarregado is not changed.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objQuery.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        public bool Carregar()
        {
            // The check rejects blank IDs; a null ID throws NullReferenceException at Trim.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }


            var objQuery = new Stored_Procedure("sp_clsOS_Interna_Consumo_Carregar_ID");

            objQuery.Adicionar_Parametro("@osics_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {


                _Carregar_Campos(objQuery.Retorno_DataSet);

            }





            // True when a row was found; the DataSet is disposed before returning.
            var Retorno = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;


            return Retorno;



        }
        /// <summary>
        /// Each cached object is cleared next to its key, so any link read afterwards reloads from
        /// the new key and never returns an object from an earlier row.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {

            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["osics_id"].ToString();
            myOS_Interna = null;
            myOsin_ID = dsQry.Tables[0].Rows[0]["osics_osin_id"].ToString();
            myKardex = null;
            mykard_ID = dsQry.Tables[0].Rows[0]["osics_kard_fkey"].ToString();
            myOperador = null;
            myTcpr_ID = dsQry.Tables[0].Rows[0]["osics_tcpr_fkey"].ToString();


        }
        #endregion




    }
    #endregion


}
