/*
 * Represents an internal work-order type made of an ID, a code and a name, stored through stored
 * procedures on the connection from ClasseBase. Salvar inserts when the ID is empty and updates
 * otherwise; Carregar and Carregar_Por_Nome fill the fields from the first returned row;
 * Carregar_Todos returns every type as a DataSet.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsOS_Interna_Tipo: ClasseBase
    {
        #region Propriedades
        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }
        public string Codigo
        {
            get
            {
                return myCodigo;
            }
            set
            {
                myCodigo = value;
            }
        }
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
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myNome = string.Empty;

        public clsOS_Interna_Tipo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOS_Interna_Tipo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOS_Interna_Tipo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        public void Salvar()
        {
            Stored_Procedure objStored_Procedure;

            //Se for um registro novo, monta sp de inserir
            if (string.IsNullOrWhiteSpace(myID))
            {
                objStored_Procedure = new Stored_Procedure("sp_clsOS_Interna_Tipo_Salvar_Inserir");
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objStored_Procedure = new Stored_Procedure("sp_clsOS_Interna_Tipo_Salvar_Atualizar");
                objStored_Procedure.Adicionar_Parametro("@tosi_pkey", System.Data.SqlDbType.Char, myID, false);
            }

            //adicionar parametros
            objStored_Procedure.Adicionar_Parametro("@tosi_code", System.Data.SqlDbType.VarChar, myCodigo, false);
            objStored_Procedure.Adicionar_Parametro("@tosi_desc", System.Data.SqlDbType.VarChar, myNome, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }

            // Only after an insert is the returned key taken as ID and the object marked loaded;
            // an update leaves ID as it was.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true and fills the fields when a row is found; on no row it returns false and
        /// leaves the fields unchanged. The DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOS_Interna_Tipo_Carregar_ID");

            objStored_Procedure.Adicionar_Parametro("@tosi_pkey", SqlDbType.Char, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Usa_ExecuteReader);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool blnRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            //Liberar os recursos da Dll

            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return blnRetorno;
        }

        /// <summary>
        /// Reads the first row only and overwrites ID, code and name, so a load by name also sets
        /// the ID.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["tosi_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["tosi_code"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["tosi_desc"].ToString();
        }

        /// <summary>
        /// Looks the type up by its name; when several rows match, the first one fills the object.
        /// Returns false, with fields unchanged, when no row matches.
        /// </summary>
        public bool Carregar_Por_Nome()
        {
            if (myNome.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("NOME"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOS_Interna_Tipo_Carregar_Nome");

            objStored_Procedure.Adicionar_Parametro("@tosi_desc", SqlDbType.VarChar, myNome, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Usa_ExecuteReader);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool blnRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            //Liberar os recursos da Dll

            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return blnRetorno;
        }

        /// <summary>
        /// Runs on the connection passed in; the caller owns the returned DataSet and must dispose
        /// it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOS_Interna_Tipo_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            return objStored_Procedure.Retorno_DataSet;
        }
    }
}
