/*
 * Keeps a named reason record for fiscal-handling requests, loaded, saved, deleted and listed
 * through stored procedures. The ID property decides the path each method takes. A blank ID makes
 * Salvar insert a record and take the new key, while Carregar and Excluir refuse a blank ID.
 * Carregar_Todos returns every record without needing an instance.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsSolicitacao_Tratativa_Fiscal_Motivo : ClasseBase
    {
        #region "Public Properties"
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region "Construtor"
        public clsSolicitacao_Tratativa_Fiscal_Motivo(clsSessao objSessao) : base(objSessao) { }
        public clsSolicitacao_Tratativa_Fiscal_Motivo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSolicitacao_Tratativa_Fiscal_Motivo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Carregar"
        /// <summary>
        /// Returns true when a record with this ID exists. When no row is found, Nome and ID keep
        /// their current values.
        /// </summary>
        public bool Carregar()
        {
            // IsNullOrWhiteSpace treats null, empty and all-space IDs alike, so none of them
            // reaches the database.
            if (string.IsNullOrWhiteSpace(ID)) 
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP =
                new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Motivo_Carregar_ID");
            objSP.Adicionar_Parametro("@stfmt_id", SqlDbType.Int, ID);

            try 
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            } 
            catch (Exception ex) 
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The result is read before Dispose because the DataSet isn't used after that point.
            var bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();            
            return bRetorno;
        }

        /// <summary>
        /// Only the key and the name are read from the first row, and myCarregado marks the
        /// instance as filled from the database.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) 
        {
            myCarregado = true;
            //Campos
            ID = dsQry.Tables[0].Rows[0]["stfmt_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["stfmt_nome"].ToString();
        }
        #endregion

        #region "Salvar"
        public void Salvar()
        {
            Stored_Procedure objSP;
            // A blank ID selects the insert procedure, which returns the new key through the
            // @chave return parameter. A filled ID selects the update procedure keyed by
            // @stfmt_id.
            if(string.IsNullOrWhiteSpace(ID)) // é novo
            {
                objSP = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Motivo_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                objSP =new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Motivo_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@stfmt_id", SqlDbType.Int, ID);
            }
            objSP.Adicionar_Parametro("@stfmt_nome", SqlDbType.VarChar, Nome);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID has not been assigned yet at this point, so this test still picks out the insert
            // path. Afterwards ID holds the returned key, for example "12", which makes a second
            // Salvar call run an update instead.
            if (string.IsNullOrWhiteSpace(ID)) // é novo
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        #endregion

        #region "Excluir"
        /// <summary>
        /// Refuses a blank ID before any database call, and rethrows database errors through
        /// Erros.Traduzir_Erro.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID)) 
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Motivo_Excluir");
            objSP.Adicionar_Parametro("@stfmt_id", SqlDbType.Int, ID);

            try 
            {
                myConexao.Executar_Stored_Procedure(objSP);
            } 
            catch (Exception ex) 
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion

        #region "Static Methods"
        /// <summary>
        /// Uses the connection it is given instead of an instance connection, and returns the
        /// procedure's DataSet as is. That DataSet is not disposed here, unlike in Carregar, and
        /// errors are not translated.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP =
                new Stored_Procedure("sp_clsSolicitacao_Tratativa_Fiscal_Motivo_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }
        #endregion

    }
}
