/*
 * Keeps one numeric-keyed record with a name and observations in sync with the database through
 * stored procedures on the inherited connection myConexao. Carregar fetches by ID and, when a row
 * exists, copies its three columns in through _Carregar_Campos. Salvar chooses insert or update by
 * testing whether ID is blank, and after an insert stores the returned key in ID so later saves
 * update the same row. Excluir removes the row for ID, and the static Carregar_Todos hands back
 * the full listing DataSet without touching any instance.
 */
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsSolicitacao_Tratativa_Fiscal_Tipo : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        public clsSolicitacao_Tratativa_Fiscal_Tipo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsSolicitacao_Tratativa_Fiscal_Tipo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsSolicitacao_Tratativa_Fiscal_Tipo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Throws before touching the database when ID is empty or whitespace; otherwise the return
        /// value tells whether a matching row was found.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //***** Stored Procedure *****//
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Tipo_Carregar_ID");
            clsStored_Procedure.Adicionar_Parametro("@stftp_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // Only the first returned row feeds the properties.
            if (clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(clsStored_Procedure.Retorno_DataSet);
            }

            bool bReturno = clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // Disposed once the copy is done; callers get only the bool and the properties.
            clsStored_Procedure.Retorno_DataSet.Dispose();
            return bReturno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["stftp_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["stftp_nome"].ToString();
            // NULL observations arrive as an empty string, because DBNull.ToString returns
            // string.Empty.
            Observacoes = dsQry.Tables[0].Rows[0]["stftp_observacoes"].ToString();
        }

        public void Salvar()
        {
            Stored_Procedure clsStored_Procedure;

            //código de inserção    
            if (string.IsNullOrWhiteSpace(ID))
            {
                clsStored_Procedure = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Tipo_Salvar_Inserir");
                clsStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            //código de alteração
            else
            {
                clsStored_Procedure = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Tipo_Salvar_Atualizar");
                clsStored_Procedure.Adicionar_Parametro("@stftp_id", SqlDbType.Int, ID, false);
            }

            //código
            clsStored_Procedure.Adicionar_Parametro("@stftp_nome", SqlDbType.VarChar, Nome, false);
            clsStored_Procedure.Adicionar_Parametro("@stftp_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // Repeats the blank-ID test from the start, which still holds only on the insert path;
            // a return value of 42 leaves ID as "42" and myCarregado true.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = clsStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Needs a non-blank ID and does not clear it after deleting.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //***** Stored Procedure *****//
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Tipo_Excluir");
            clsStored_Procedure.Adicionar_Parametro("@stftp_id", SqlDbType.Int, ID, false);
           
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
        /// Needs an open ConexaoSqlClient from the caller. Failures propagate as thrown, without
        /// Traduzir_Erro, and disposing the returned DataSet is left to the caller.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            //***** Stored Procedure *****// 
            Stored_Procedure clsStored_Procedure = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Tipo_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(clsStored_Procedure);

            return clsStored_Procedure.Retorno_DataSet;
        }
    }
}
