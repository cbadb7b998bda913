/*
 * Maps one record with a numeric key to the properties ID and Nome, and reads, inserts, updates
 * and deletes it through stored procedures run on the inherited connection myConexao. Carregar
 * needs ID to be set, runs the lookup and copies a returned row in through _Carregar_Campos.
 * Salvar inserts when ID is blank and writes the generated key back into ID, so a second Salvar on
 * the same object updates instead. Instance methods rethrow database errors through Traduzir_Erro;
 * the static Carregar_Todos returns the listing DataSet to the caller.
 */
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsSolicitacao_Tratativa_Fiscal_Retorno : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        public clsSolicitacao_Tratativa_Fiscal_Retorno(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsSolicitacao_Tratativa_Fiscal_Retorno(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsSolicitacao_Tratativa_Fiscal_Retorno(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns true and fills the properties when the lookup yields a row; returns false and
        /// leaves them untouched when it yields none. A blank or whitespace-only ID fails before
        /// any database call.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //***** Stored Procedure *****//
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Retorno_Carregar_ID");
            clsStored_Procedure.Adicionar_Parametro("@stfsr_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // Only row 0 is read; any further rows are ignored.
            if (clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(clsStored_Procedure.Retorno_DataSet);
            }

            bool bReturno = clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // Values are copied out before the DataSet is disposed, so nothing here may keep a
            // reference to it.
            clsStored_Procedure.Retorno_DataSet.Dispose();
            return bReturno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // A NULL column gives an empty string through DBNull.ToString.
            ID = dsQry.Tables[0].Rows[0]["stfsr_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["stfsr_nome"].ToString();
        }

        public void Salvar()
        {
            Stored_Procedure clsStored_Procedure;

            //código de inserção    
            if (string.IsNullOrWhiteSpace(ID))
            {
                clsStored_Procedure = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Retorno_Salvar_Inserir");
                clsStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            //código de alteração
            else
            {
                clsStored_Procedure = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Retorno_Salvar_Atualizar");
                clsStored_Procedure.Adicionar_Parametro("@stfsr_id", SqlDbType.Int, ID, false);
            }

            //código
            clsStored_Procedure.Adicionar_Parametro("@stfsr_nome", SqlDbType.VarChar, Nome, false);

            try
            {
                myConexao.Executar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // ID is unchanged since the branch above, so this runs only after an insert; a
            // returned key of 15 makes ID "15" and marks the object loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = clsStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// ID and the other properties keep their values after the row is deleted.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //***** Stored Procedure *****//
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Retorno_Excluir");
            clsStored_Procedure.Adicionar_Parametro("@stfsr_id", SqlDbType.Int, ID, false);
           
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
        /// Uses the connection passed in, not an instance's. Exceptions are not passed through
        /// Traduzir_Erro, and the caller owns the returned DataSet and must dispose it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            //***** Stored Procedure *****// 
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Retorno_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(clsStored_Procedure);

            return clsStored_Procedure.Retorno_DataSet;
        }


    }
}
