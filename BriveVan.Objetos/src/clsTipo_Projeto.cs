/*
 * Persists one project type record (ID and Nome) through stored procedures on the connection
 * inherited from ClasseBase. Salvar inserts when ID is blank and updates otherwise. Carregar fills
 * the fields from the row matching ID, and Excluir deletes by ID. The static Carregar_Todos lists
 * every row on a connection the caller supplies. The instance methods pass database errors through
 * Erros.Traduzir_Erro before rethrowing them.
 */
using System;
using CALTARIX;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsTipo_Projeto : ClasseBase
    {
        /// <summary>
        /// Held as a string but sent as SqlDbType.Int; a blank value means the record has not been
        /// inserted yet.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;

        public clsTipo_Projeto(clsSessao objSessao) : base(objSessao) { }
        public clsTipo_Projeto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTipo_Projeto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
            Stored_Procedure objStored;

            // A blank or whitespace ID selects the insert procedure, which takes no ID and reports
            // the new key through the return parameter @chave.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objStored = new Stored_Procedure("sp_clsTipo_Projeto_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsTipo_Projeto_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@tproj_id", SqlDbType.Int, ID);
            }

            objStored.Adicionar_Parametro("@tproj_nome", SqlDbType.VarChar, Nome);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Executing the procedure does not change ID, so it is still blank on the insert path;
            // this copies in the key generated by the database and marks the object as loaded,
            // while an update leaves myCarregado as it was.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Projeto_Carregar_ID");
            objStored.Adicionar_Parametro("@tproj_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no matching row the fields keep their current values, and the method returns
            // false instead of throwing.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(objStored.Retorno_DataSet);
            }

            bool retorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();

            return retorno;
        }

        private void _Carregar(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["tproj_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["tproj_nome"].ToString();
        }

        public void Excluir()
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Projeto_Excluir");
            objStored.Adicionar_Parametro("@tproj_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Static and tied to the given connection rather than a session, with no translation step,
        /// so errors reach the caller as thrown; the caller owns the returned DataSet.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Projeto_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objStored);
            return objStored.Retorno_DataSet;
        }
    }
}
