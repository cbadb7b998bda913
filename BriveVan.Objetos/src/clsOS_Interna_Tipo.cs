/*
 * Loads and saves one record with key, code and name columns through stored procedures. Salvar
 * inserts when the key is blank and keeps the key that comes back; otherwise it updates. Carregar
 * looks the record up by key and Carregar_Por_Nome by name, and both fill the fields from the
 * first returned row through _Carregar_Campos. Carregar_Todos is static and returns every record
 * as a DataSet.
 */
using CALTARIX;
using Exceptions = CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsOS_Interna_Tipo : ClasseBase
    {
        /// <summary>
        /// Kept as text and sent as Char. A blank value means not yet saved and makes Salvar
        /// insert.
        /// </summary>
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myCodigo = string.Empty;
        public string Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value; }
        }

        private string myNome = string.Empty;
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        public clsOS_Interna_Tipo(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsOS_Interna_Tipo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOS_Interna_Tipo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            Stored_Procedure sp;
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                sp = new Stored_Procedure("sp_clsOS_Interna_Tipo_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsOS_Interna_Tipo_Salvar_Atualizar");
                sp.Adicionar_Parametro("@tosi_pkey", SqlDbType.Char, myID);
            }

            sp.Adicionar_Parametro("@tosi_code", SqlDbType.VarChar, this.myCodigo);
            sp.Adicionar_Parametro("@tosi_desc", SqlDbType.VarChar, this.myNome);            

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception err)
            {
                throw Exceptions.Erros.Traduzir_Erro(err);
            }

            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns whether a row was found. On false the fields keep their previous values, and a
        /// blank myID throws before any query runs.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsOS_Interna_Tipo_Carregar_ID");
            sp.Adicionar_Parametro("@tosi_pkey", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Exceptions.Erros.Traduzir_Erro(err);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            bool Retorno = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return Retorno;
        }

        /// <summary>
        /// Every field, including myID, is overwritten from the first row of the first table.
        /// </summary>
        void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["tosi_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["tosi_code"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["tosi_desc"].ToString();
        }

        /// <summary>
        /// Looks the record up by myNome instead of by ID. On a match, _Carregar_Campos also
        /// overwrites myID and myCodigo, so the object then points at the stored record. Only the
        /// first returned row is used, and a blank name throws before any query runs.
        /// </summary>
        public bool Carregar_Por_Nome()
        {
            if (myNome.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("NOME"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsOS_Interna_Tipo_Carregar_Nome");
            sp.Adicionar_Parametro("@tosi_desc", SqlDbType.VarChar, myNome);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Exceptions.Erros.Traduzir_Erro(err);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            bool Retorno = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return Retorno;
        }

        /// <summary>
        /// Static, so the connection is passed in explicitly. The returned DataSet is not disposed
        /// here; the caller owns it and disposes it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsOS_Interna_Tipo_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(sp);
            return sp.Retorno_DataSet;
        }
    }
}
