/*
 * Holds a nationality record with a six-character key and runs its insert, update, load, delete
 * and list operations through stored procedures. An empty ID makes Salvar insert and take the new
 * key from the procedure's return parameter, so later saves on the same object update instead.
 * Carregar and Excluir both require an ID.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsNacionalidade : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;

        public clsNacionalidade(clsSessao objSessao) : base(objSessao) { }
        public clsNacionalidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNacionalidade(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Chooses insert or update from whether ID is empty; only Descricao is sent as data.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objStoredProcedure;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objStoredProcedure = new Stored_Procedure("sp_clsNacionalidade_Salvar_Inserir");
                // The insert procedure returns the new key through @chave, declared as six
                // characters.
                objStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
            }
            else
            {
                objStoredProcedure = new Stored_Procedure("sp_clsNacionalidade_Salvar_Atualizar");
                objStoredProcedure.Adicionar_Parametro("@nati_pkey", SqlDbType.Char, ID, false);
            }

            objStoredProcedure.Adicionar_Parametro("@nati_desc", SqlDbType.VarChar, Descricao, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Rechecks that ID is still empty, so only the insert branch copies the returned key.
            // For example, a first save on a new object sets ID, and a second save then goes to
            // the update branch.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStoredProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row matched the key and false otherwise, leaving the fields
        /// unchanged when none did.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsNacionalidade_Carregar_ID");
            objStoredProcedure.Adicionar_Parametro("@nati_pkey", SqlDbType.Char, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }

            bool bRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Unlike Salvar, loading also fills Codigo from nati_code.
            ID = dsQry.Tables[0].Rows[0]["nati_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["nati_code"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["nati_desc"].ToString();
            myCarregado = true;
        }

        /// <summary>
        /// Deletes by key; an empty ID throws before any database call.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsNacionalidade_Excluir");
            objStoredProcedure.Adicionar_Parametro("@nati_pkey", SqlDbType.Char, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Static, so it uses the connection it is given rather than an instance's. The DataSet is
        /// returned without being disposed, leaving its use and release to the caller.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsNacionalidade_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objStoredProcedure);
            return objStoredProcedure.Retorno_DataSet;
        }
    }
}
