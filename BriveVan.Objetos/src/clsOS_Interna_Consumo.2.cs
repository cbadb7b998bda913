/*
 * Represents one consumption record that ties an internal work order, a kardex entry and an
 * operator together by their keys. The keys are plain strings. The OS_Iterna, Kardex and Operador
 * properties load the matching objects on first read and cache them, and their setters copy the
 * object's ID into the key. Inserir writes a new row and takes the generated ID. Carregar reads a
 * row back and, through _Carregar_Campos, resets the caches so the getters load objects for the
 * new keys.
 */
using CALTARIX.ConexaoSqlClient;
using CALTARIX.Exceptions;
using CALTARIX.Methods;
using CALTARIX.Sessao;
using BriveVan.Objetos.Complexos;
using System;
using System.Data;
using System.Data.SqlClient;

namespace BriveVan.Objetos
{
    public class clsOS_Interna_Consumo : ClasseBase
    {
        #region Variáveis de propriedades
        /// <summary>
        /// Empty means no order is linked, and the getter then returns null instead of loading. The
        /// kardex and operator keys below follow the same rule.
        /// </summary>
        private string myOsin_ID = string.Empty;
        private clsOS_Interna myOS_Interna = null;
        private string mykard_ID = string.Empty;
        private clsKardex myKardex = null;
        private string myTcpr_ID = string.Empty;
        private clsOperadores myOperador = null;
        #endregion

        #region Propriedades públicas
        /// <summary>
        /// Blank means not saved yet. Inserir fills it from the generated key, and Carregar
        /// requires it.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        #region Objetos
        /// <summary>
        /// With an open connection the loaded order shares it. Otherwise it opens its own
        /// connection from the same connection string and closes it after loading. The result stays
        /// cached until _Carregar_Campos clears it.
        /// </summary>
        public clsOS_Interna OS_Iterna
        {
            get
            {
                if (myOS_Interna == null && myOsin_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        //abre uma conexão a partir da conexão já aberta
                        myOS_Interna = new clsOS_Interna(mySessao, myConexao);
                        myOS_Interna.ID = myOsin_ID;
                        myOS_Interna.Carregar();
                    }
                    else
                    {
                        //abre uma nova conexão usando a mesma string da conexão da classe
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
                myOS_Interna = value;
                // The setter reads value.ID, so assigning null throws a NullReferenceException.
                myOsin_ID = myOS_Interna.ID;
            }
        }

        /// <summary>
        /// Same lazy load and connection rule as OS_Iterna, keyed by mykard_ID.
        /// </summary>
        public clsKardex Kardex
        {
            get
            {
                if (myKardex == null && mykard_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        //abre uma conexão a partir da conexão já aberta
                        myKardex = new clsKardex(mySessao, myConexao);
                        myKardex.ID = mykard_ID;
                        myKardex.Carregar();
                    }
                    else
                    {
                        //abre uma nova conexão usando a mesma string da conexão da classe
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

        /// <summary>
        /// Same lazy load and connection rule as OS_Iterna, keyed by myTcpr_ID.
        /// </summary>
        public clsOperadores Operador
        {
            get
            {
                if (myOperador == null && myTcpr_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        //abre uma conexão a partir da conexão já aberta
                        myOperador = new clsOperadores(mySessao, myConexao);
                        myOperador.ID = myTcpr_ID;
                        myOperador.Carregar();
                    }
                    else
                    {
                        //abre uma nova conexão usando a mesma string da conexão da classe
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
        #endregion Propriedades públicas

        #region Construtores
        public clsOS_Interna_Consumo(clsSessao objSessao) : base(objSessao) { }
        public clsOS_Interna_Consumo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsOS_Interna_Consumo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores

        #region CRUD
        public void Inserir()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOS_Interna_Consumo_Salvar_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@osics_osin_id", SqlDbType.VarChar, myOsin_ID);
            objSP.Adicionar_Parametro("@osics_kard_fkey", SqlDbType.VarChar, mykard_ID);
            objSP.Adicionar_Parametro("@osics_tcpr_fkey", SqlDbType.VarChar, myTcpr_ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Exceptions.Erros.Traduzir_Erro(e);
            }

            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Throws when ID is blank. Returns false with the fields untouched when no row matches.
        /// Otherwise fills the fields from the first row and returns true. The DataSet is disposed
        /// in both cases.
        /// </summary>
        public bool Carregar()
        {
            if (ID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(
                    new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsOS_Interna_Consumo_Carregar_ID");
            objSP.Adicionar_Parametro("@osics_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Exceptions.Erros.Traduzir_Erro(e);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bOK = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bOK;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["osics_id"].ToString();
            // Each cache is cleared before its key changes, so the next getter read loads the
            // object for the new key instead of returning the old one.
            myOS_Interna = null;
            myOsin_ID = dsQry.Tables[0].Rows[0]["osics_osin_id"].ToString();
            myKardex = null;
            mykard_ID = dsQry.Tables[0].Rows[0]["osics_kard_fkey"].ToString();
            myOperador = null;
            myTcpr_ID = dsQry.Tables[0].Rows[0]["osics_tcpr_fkey"].ToString();
        }
        #endregion
    }
}
