/*
 * Keeps a project type, made of a key and a name, in step with the database through stored
 * procedures. Salvar inserts when ID is blank and updates otherwise, Carregar reads one row by ID,
 * and Excluir deletes by ID. These instance methods run on the inherited myConexao and pass errors
 * through Erros.Traduzir_Erro. Carregar_Todos lists all rows on a connection it is given. ID holds
 * the integer key as text; the insert's return value or a load fills it, and it is sent back as an
 * Int parameter.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using EVRANO;
using CALTARIXLib.Std;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsTipo_Projeto : ClasseBase
    {
        #region "Campos e Propriedades"
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        #endregion "Campos e Propriedades"

        public clsTipo_Projeto(clsSessao objSessao) : base(objSessao) { }

        public clsTipo_Projeto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTipo_Projeto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        public void Salvar()
        {
            Stored_Procedure stpSalvar;

            // vai usar um Inserir
            if (string.IsNullOrWhiteSpace(ID))
            {
                stpSalvar = new Stored_Procedure("sp_clsTipo_Projeto_Salvar_Inserir");

                // só vai retornar no insert
                stpSalvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            // vai usar um Atualizar
            else
            {
                stpSalvar = new Stored_Procedure("sp_clsTipo_Projeto_Salvar_Atualizar");

                stpSalvar.Adicionar_Parametro("@tproj_id", SqlDbType.Int, ID);

            }

            // campos
            stpSalvar.Adicionar_Parametro("@tproj_nome", SqlDbType.VarChar, Nome);

            try
            {
                myConexao.Executar_Stored_Procedure(stpSalvar);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // ID is still blank only after an insert, so this stores the returned key and marks
            // the object loaded. For example, a return value of 42 sets ID to "42".
            if (string.IsNullOrWhiteSpace(ID)) { ID = stpSalvar.Retorno_Valor.ToString(); myCarregado = true; }

        }

        #region "Métodos Privados"
        /// <summary>
        /// Returns true only when a row came back. With no row, the properties keep their values
        /// and myCarregado is not changed.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure stpCarregar = new Stored_Procedure("sp_clsTipo_Projeto_Carregar_ID");


            // The key is sent as SqlDbType.Int, taken from the text held in ID.
            stpCarregar.Adicionar_Parametro("@tproj_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(stpCarregar);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(stpCarregar.Retorno_DataSet);
            }

            // Counted before Dispose, because the return value depends on the rows.
            bool bCarregado = stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            stpCarregar.Retorno_DataSet.Dispose();

            return bCarregado;
        }

        private void _Carregar(DataSet dsQry)
        {
            // Called only when Tables[0] has at least one row, so Rows[0] exists; any later rows
            // are ignored.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["tproj_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["tproj_nome"].ToString();
           

        }
        public void Excluir()
        {
            Stored_Procedure stpExcluir = new Stored_Procedure("sp_clsTipo_Projeto_Excluir");

            stpExcluir.Adicionar_Parametro("@tproj_id", SqlDbType.Int, ID);


            try
            {
                myConexao.Executar_Stored_Procedure(stpExcluir);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion "Métodos Privados"

        /// <summary>
        /// carrega todos os tipos de projeto cadastrados
        /// </summary>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {

            // Static: runs on the supplied connection and returns the DataSet to the caller
            // without disposing it.
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsTipo_Projeto_Carregar_Todos");


            objConexao.Carregar_Stored_Procedure(objStoredProcedure);

            return objStoredProcedure.Retorno_DataSet;
        }

    }
}
