/*
 * Saves and reads an internal order type's code and name through stored procedures on the base
 * class connection. Salvar inserts when ID is blank and updates otherwise, adopting the returned
 * key after an insert. Carregar and Carregar_Por_Nome fill every field from the first row found by
 * key or by name, both through _Carregar_Campos. Carregar_Todos is a static lookup of every type
 * on a connection the caller supplies.
 */
using CALTARIX.ConexaoSqlClient;
using CALTARIX.Sessao;
using System;
using System.Data;
using System.Data.SqlClient;
using CALTARIX.Methods;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Internal work order type: a code plus a display name.
    /// </summary>
    public class clsOS_Interna_Tipo : ClasseBase
    {
        #region Variáveis privadas
        /// <summary>
        /// A blank value means the type is not yet stored, and Salvar uses that to choose between
        /// insert and update.
        /// </summary>
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myNome = string.Empty;
        #endregion Variáveis privadas
        #region Propriedades Públicas
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        public string Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        #endregion Propriedades Públicas


        #region Construtores
        public clsOS_Interna_Tipo(clsSessao objSessao) : base(objSessao) { }

        public clsOS_Interna_Tipo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsOS_Interna_Tipo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores


        #region CRUD
        /// <summary>
        /// Codigo and Nome are sent on both paths, and blank values go out as empty strings.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsOS_Interna_Tipo_Salvar_Inserir");
                // Insert path: @chave returns the new integer key.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsOS_Interna_Tipo_Salvar_Atualizar");
                // Update path: the existing key goes out as Char, the same type Carregar uses for
                // it.
                objSP.Adicionar_Parametro("@tosi_pkey", SqlDbType.Char, myID);
            }
            objSP.Adicionar_Parametro("@tosi_code", SqlDbType.VarChar, myCodigo);
            objSP.Adicionar_Parametro("@tosi_desc", SqlDbType.VarChar, myNome);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                // The translated rethrow means a failed save leaves myID untouched.
                throw Exceptions.Erros.Traduzir_Erro(e);
            }

            // Only on insert is the returned key written into ID, which turns later calls to
            // Salvar into updates.
            if (string.IsNullOrWhiteSpace(myID))
            {
                // Example: with ID blank and the procedure returning 8, ID becomes "8", and the
                // next Salvar takes the update branch with @tosi_pkey "8".
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // A blank ID throws before any call. When no row is found, the method returns false
            // and leaves the fields unchanged.
            if (myID.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(
                    new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsOS_Interna_Tipo_Carregar_ID");
            objSP.Adicionar_Parametro("@tosi_pkey", SqlDbType.Char, myID);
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
            // The count is read before the DataSet is disposed.
            bool bOK = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bOK;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            // All three fields are overwritten, including ID, so a successful Carregar_Por_Nome
            // also sets the key of the matched row.
            myID = dsQry.Tables[0].Rows[0]["tosi_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["tosi_code"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["tosi_desc"].ToString();
        }

        /// <summary>
        /// Looks up a type by name. When several rows match, only the first one returned by the
        /// procedure is loaded.
        /// </summary>
        public bool Carregar_Por_Nome()
        {
            // The name must be non-blank, and the code field plays no part in this lookup.
            if (myNome.Trim() == string.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro(
                    new CampoNaoPreenchido_Exception("NOME"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsOS_Interna_Tipo_Carregar_Nome");
            objSP.Adicionar_Parametro("@tosi_desc", SqlDbType.VarChar, myNome);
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
                // A match replaces ID, Codigo and Nome with the stored values, so a later Salvar
                // updates that row.
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bOK = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bOK;
        }


        #endregion CRUD

        #region Métodos de Classe
        /// <summary>
        /// Static helper. The caller owns the returned DataSet and the connection passed in.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOS_Interna_Tipo_Carregar_Todos");
            // Unlike the instance loaders, this call does not pass errors through Traduzir_Erro,
            // so they reach the caller as thrown.
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }
        #endregion Métodos de Classe
    }
}
