/*
 * Represents a file attached to a contract, identified by a string ID and described by path, file
 * name, extension, description and notes. The parent contract is held as an integer key and loaded
 * lazily through Contrato. Carregar finds an attachment by ID, and Carregar_Por_Caminho finds one
 * by contract key plus path, name and extension; both pass the first result row to
 * _Carregar_Campos. Inserir stores a new row and keeps the returned key as ID, and Excluir deletes
 * by ID.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsContrato_Anexo : ClasseBase
    {

        #region "[ PROPRIEDADES ]"

        public clsContrato Contrato 
        {
            get
            {
                // Same lazy loading as in clsContrato: the parent is loaded only when none is
                // cached and the key is set, over the open shared connection or else over a
                // private one that is closed after loading.
                if (myContrato == null)
                {
                    if (myCtrvg_ctrto_id != int.MinValue)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myContrato = new clsContrato(mySessao, myConexao);
                            myContrato.ID = myCtrvg_ctrto_id;
                            myContrato.Carregar();
                        }
                        else
                        {
                            // Obtendo de maneira mais isolada
                            myContrato = new clsContrato(mySessao, myConexao.String_Conexao);
                            myContrato.ID = myCtrvg_ctrto_id;
                            myContrato.Carregar();
                            myContrato.Conexao.Fechar();
                        }
                    }

                }
                return myContrato;
            }
            set
            {
                // The key is taken from the contract's ID, so assigning a contract not yet saved
                // sets the key to int.MinValue, exactly as assigning null does.
                myContrato = value;
                if (value != null)
                    myCtrvg_ctrto_id = myContrato.ID;
                else
                    myCtrvg_ctrto_id = int.MinValue;
            }
         }
        /// <summary>
        /// ID is text here: empty or whitespace counts as unset for Carregar and Excluir, and
        /// Inserir fills it from the returned key.
        /// </summary>
        public string ID
        {
            get;
            set;
        } = string.Empty;
        /// <summary>
        /// int.MinValue means no parent contract; Carregar_Por_Caminho refuses to run with it,
        /// while Inserir sends whatever value it holds.
        /// </summary>
        private int myCtrvg_ctrto_id = int.MinValue;
        private clsContrato myContrato = null;


        public string Caminho
        {
            get;
            set;
        } = string.Empty;
        public string Arquivo
        {
            get;
            set;
        } = string.Empty;
        public string Extensao
        {
            get;
            set;
        } = string.Empty;
        public string Descricao
        {
            get;
            set;
        } = string.Empty;
        public string Observacoes
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region "[ CONSTRUTORES ]"
        /// <param name="objSessao">Sessão ativa contendo o usuário atual e a conexão para operação</param>
        public clsContrato_Anexo(clsSessao objSessao) : base(objSessao)
        {

        }

        /// <param name="objSessao">Sessão ativa contendo o usuário atual e a conexão para operação</param>
        /// <param name="sString_Conexao">Dados de acesso ao banco de dados em Base64</param>
        public clsContrato_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsContrato_Anexo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region "[ OPERAÇÕES ]"


        /// <summary>
        /// Returns true when a row matches ID and loads it; with no match, the properties are left
        /// unchanged.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSQL = new CALTARIX.Stored_Procedure("sp_clsContrato_Anexo_Carregar_ID");
            objSQL.Adicionar_Parametro("@ctanx_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSQL, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
            if (objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSQL.Retorno_DataSet);
            }
            bool bRet = objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSQL.Retorno_DataSet.Dispose();
            objSQL = null;

            return bRet;
        }

        /// <summary>
        /// Finds an attachment by its parent contract and location, which needs the contract key,
        /// Arquivo, Extensao and Caminho; Descricao and Observacoes play no part in the search.
        /// Returns true and loads the first matching row when one exists.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {

            if (myCtrvg_ctrto_id == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Ordem_Servico"));
            }
            
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }
            if (string.IsNullOrWhiteSpace(Extensao))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Extensao"));
            }
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            }

            CALTARIX.Stored_Procedure objSQL = new CALTARIX.Stored_Procedure("sp_clsContrato_Anexo_Carregar_Por_Caminho");
            objSQL.Adicionar_Parametro("@ctanx_ctrto_id", SqlDbType.Int, myCtrvg_ctrto_id);
            objSQL.Adicionar_Parametro("@ctanx_caminho", SqlDbType.VarChar, this.Caminho);
            objSQL.Adicionar_Parametro("@ctanx_arquivo", SqlDbType.VarChar, this.Arquivo);
            objSQL.Adicionar_Parametro("@ctanx_extensao", SqlDbType.VarChar, this.Extensao);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSQL, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
            if (objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSQL.Retorno_DataSet);
            }
            bool bRet = objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after both the fields and the result flag are taken
            // from it.
            objSQL.Retorno_DataSet.Dispose();
            objSQL = null;

            return bRet;
        }

        /// <summary>
        /// Copies the first row, and clears myContrato so the parent is reloaded for the key just
        /// read.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // The key column is kept in its string form to match the text ID property.
            this.ID = dsQry.Tables[0].Rows[0]["ctanx_id"].ToString();
            myCtrvg_ctrto_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctanx_ctrto_id"]);
            myContrato = null;
            this.Caminho = dsQry.Tables[0].Rows[0]["ctanx_caminho"].ToString();
            this.Arquivo = dsQry.Tables[0].Rows[0]["ctanx_arquivo"].ToString();
            this.Extensao = dsQry.Tables[0].Rows[0]["ctanx_extensao"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["ctanx_descricao"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["ctanx_observacoes"].ToString();
        }
        /// <summary>
        /// Only Caminho and Arquivo are required; the contract key, extension, description and
        /// notes are sent with whatever values they hold.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(this.Caminho))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            }
            if (string.IsNullOrWhiteSpace(this.Arquivo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }
            CALTARIX.Stored_Procedure objSQL = new CALTARIX.Stored_Procedure("sp_clsContrato_Anexo_Inserir");
            objSQL.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSQL.Adicionar_Parametro("@ctanx_ctrto_id", SqlDbType.Int, myCtrvg_ctrto_id);
            objSQL.Adicionar_Parametro("@ctanx_caminho", SqlDbType.VarChar, this.Caminho);
            objSQL.Adicionar_Parametro("@ctanx_arquivo", SqlDbType.VarChar, this.Arquivo);
            objSQL.Adicionar_Parametro("@ctanx_extensao", SqlDbType.VarChar, this.Extensao);
            objSQL.Adicionar_Parametro("@ctanx_descricao", SqlDbType.VarChar, this.Descricao);
            objSQL.Adicionar_Parametro("@ctanx_observacoes", SqlDbType.VarChar, this.Observacoes);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSQL);
                // Reading the key inside the try means that a failure in either execution or
                // conversion goes through Traduzir_Erro, and ID stays unchanged when either fails.
                this.ID = objSQL.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
        }
        /// <summary>
        /// Deletes by ID only; afterwards the object keeps its properties and myCarregado as they
        /// were.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objSQL = new CALTARIX.Stored_Procedure("sp_clsContrato_Anexo_Excluir");
            objSQL.Adicionar_Parametro("@ctanx_id", SqlDbType.Int, this.ID);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSQL);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
        }

        #endregion

    }
}
