/*
 * Binds one row, made of a numeric id and a name, to this object and moves it to and from the
 * database through stored procedures on myConexao. Carregar looks the row up by ID and fills the
 * properties through _Carregar_Campos only when a row exists. Salvar inserts when ID is blank and
 * then takes the generated key into ID, or otherwise updates the row with that ID. Excluir deletes
 * by ID, and the static Carregar_Todos returns the listing DataSet of the given connection.
 */
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsStatus_Pedido_Compra : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;

        public clsStatus_Pedido_Compra(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsStatus_Pedido_Compra(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsStatus_Pedido_Compra(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Fails early on a blank ID; the result is true only when the lookup returned at least one
        /// row, and properties stay as they were when it did not.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //***** Stored Procedure *****//
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Pedido_Compra_Carregar_ID");
            clsStored_Procedure.Adicionar_Parametro("@buyst_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // A lookup may return several rows, but only the first is copied.
            if (clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(clsStored_Procedure.Retorno_DataSet);
            }

            bool bReturno = clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is released after the row count has been read into bReturno.
            clsStored_Procedure.Retorno_DataSet.Dispose();
            clsStored_Procedure = null;
            return bReturno;
        }

        /// <summary>
        /// Marks the object loaded, then copies id and name from row 0; a NULL name becomes an
        /// empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["buyst_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["buyst_nome"].ToString();
        }

        public void Salvar()
        {
            Stored_Procedure clsStored_Procedure;

            //código de inserção    
            if (string.IsNullOrWhiteSpace(ID))
            {
                clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Pedido_Compra_Salvar_Inserir");
                clsStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            //código de alteração
            else
            {
                clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Pedido_Compra_Salvar_Atualizar");
                clsStored_Procedure.Adicionar_Parametro("@buyst_id", SqlDbType.Int, ID, false);
            }

            //código
            clsStored_Procedure.Adicionar_Parametro("@buyst_nome", SqlDbType.Char, Nome, false);

            try
            {
                myConexao.Executar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // True only on the insert path, because ID is not touched between the branch and here;
            // a key of 7 gives ID "7".
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = clsStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes the row for ID and leaves every property as it was.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //***** Stored Procedure *****//
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Pedido_Compra_Excluir");
            clsStored_Procedure.Adicionar_Parametro("@buyst_id", SqlDbType.Int, ID, false);
           
            try
            {
                myConexao.Executar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }  
        }

        /// <summary>
        /// Errors reach the caller untranslated, and the returned DataSet is not disposed here.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            //***** Stored Procedure *****// 
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsStatus_Pedido_Compra_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(clsStored_Procedure);

            return clsStored_Procedure.Retorno_DataSet;
        }


    }
}
