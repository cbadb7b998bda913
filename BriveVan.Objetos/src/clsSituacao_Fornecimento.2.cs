/*
 * Represents a supply situation with code, description and notes. It is loaded by key from a
 * stored procedure and saved or deleted through others. Salvar inserts when ID is blank and stores
 * the key the procedure returns, otherwise it updates the row with that ID. Carregar and Excluir
 * need ID set first and fail with a translated error when it is blank.
 */
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsSituacao_Fornecimento : ClasseBase
    {
        #region Public Properties
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        private string myCodigo = string.Empty;
        /// <summary>
        /// Read-only; its value comes only from a loaded row.
        /// </summary>
        public string Codigo
        {
            get { return myCodigo; }
        }

        private string myDescricao = string.Empty;
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        private string myObservacao = string.Empty;
        public string Observacao
        {
            get { return myObservacao; }
            set { myObservacao = value; }
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Este construtor está Obsoleto. A classe CALTARIX.ConexaoSqlClient irá herdar as configurações da CALTARIX.Atmos.Main.Conexao.
        /// </summary>
        public clsSituacao_Fornecimento(clsSessao objSessao) : base(objSessao)
        {
        }

        
        public clsSituacao_Fornecimento(clsSessao objSessao, string sString_Conexao) : base(objSessao,sString_Conexao)
        {
        }

        /// <summary>
        /// Use este construtor quando quiser reaproveitar uma conexão aberta.
        /// </summary>
        /// <param name="objConexao">Uma instãncia da classe CALTARIX.ConexaoSqlClient.</param>
        public clsSituacao_Fornecimento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao,objConexao)
        {
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Only Descricao is sent on both paths; Codigo and Observacao are read by Carregar but not
        /// written here.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objCmd;
            if (string.IsNullOrWhiteSpace(ID))
            {
                objCmd = new CALTARIX.Stored_Procedure("sp_clsSituacao_Fornecimento_Salvar_Inserir");
                // @chave receives the new key on insert; the update path passes the existing ID as
                // Char instead.
                objCmd.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objCmd = new CALTARIX.Stored_Procedure("sp_clsSituacao_Fornecimento_Salvar_Atualizar");
                objCmd.Adicionar_Parametro("@ID", SqlDbType.Char, myID, Permite_Nulo: false);
            }
            
            objCmd.Adicionar_Parametro("@posi_desc", SqlDbType.VarChar, Descricao, Permite_Nulo: false);

            try 
            {
                myConexao.Executar_Stored_Procedure(objCmd);
            }
            catch (System.Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            // myID is untouched until here, so this holds only after an insert; the returned key
            // then becomes the ID, a return of 7 giving "7".
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objCmd.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_clsSituacao_Fornecimento_Carregar_ID");
            objCmd.Adicionar_Parametro("@ID", SqlDbType.Char, myID, Permite_Nulo: false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objCmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            // No match leaves the fields unchanged and returns false; the DataSet is disposed once
            // read.
            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objCmd.Retorno_DataSet);
            }
            bool functionReturnValue = (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objCmd.Retorno_DataSet.Dispose();
            objCmd = null;
            return functionReturnValue;
        }

        /// <summary>
        /// Copies the first row's columns into the fields, with sitfo_nome filling Descricao. The
        /// object is marked loaded only after every field is set.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            
            myID = dsQry.Tables[0].Rows[0]["sitfo_id"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["sitfo_codigo"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["sitfo_nome"].ToString();
            myObservacao = dsQry.Tables[0].Rows[0]["sitfo_observacoes"].ToString();

            myCarregado = true;
        }

        /// <summary>
        /// Exclui a Situação de Fornecimento. ATENÇÃO: Isto é irreversível.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_clsSituacao_Fornecimento_Excluir");

            // The key is sent as @posi_pkey, while Carregar sends it as @ID; errors are translated
            // as in Salvar.
            objCmd.Adicionar_Parametro("@posi_pkey", SqlDbType.Char, myID, Permite_Nulo: false);
            try
            {
                myConexao.Executar_Stored_Procedure(objCmd);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
        }
        #endregion
    }
}
