/*
 * Reads and writes route type records (ID and Nome) through stored procedures, following the same
 * insert, update, load and delete pattern as the project type class but with rotaft_ parameters
 * and columns. Carregar and Excluir refuse a blank ID. Salvar inserts when ID is blank and updates
 * otherwise. The static Carregar_Todos returns every row on a connection the caller passes in.
 * Instance methods pass database errors through Erros.Traduzir_Erro before rethrowing.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsTipo_Rota : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;

        public clsTipo_Rota(clsSessao objSessao) : base(objSessao) { }
        public clsTipo_Rota(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTipo_Rota(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public bool Carregar()
        {
            // Trim makes a whitespace-only ID count as empty, so the field error is raised before
            // any procedure is built or sent.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Rota_Carregar_ID");
            objStored.Adicionar_Parametro("@rotaft_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.RS);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is copied; the return value tells whether the lookup found
            // anything, and the DataSet is disposed in both cases before returning.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool retorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return retorno;
        }

        /// <summary>
        /// Reads row 0 only, so callers must first confirm the table has at least one row; ID is
        /// rewritten from the stored column value.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["rotaft_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["rotaft_nome"].ToString();
        }

        /// <summary>
        /// Static, so it needs no session; it has no try/catch, so connection errors are not
        /// translated, and the returned DataSet is left for the caller to dispose.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Rota_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objStored);

            return objStored.Retorno_DataSet;
        }

        public void Salvar()
        {
            Stored_Procedure objStored;

            // A blank ID means insert: the procedure receives no ID and hands back the generated
            // key through @chave.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objStored = new Stored_Procedure("sp_clsTipo_Rota_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsTipo_Rota_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@rotaft_id", SqlDbType.Int, ID);
            }

            objStored.Adicionar_Parametro("@rotaft_nome", SqlDbType.VarChar, Nome);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank after an insert, so the key from @chave is stored and the object
            // counts as loaded; an update keeps the current ID and myCarregado.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public void Excluir()
        {
            // Deleting requires an ID; a blank one raises the same field error as Carregar.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Rota_Excluir");
            objStored.Adicionar_Parametro("@rotaft_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
