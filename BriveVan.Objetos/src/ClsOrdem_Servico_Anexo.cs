/*
 * Maps one attachment row of a service order to and from the database through stored procedures
 * run on the connection inherited from ClasseBase. A row is found either by its ID or by the
 * combination of order key, path, file name and extension. Both load paths pass the returned
 * DataSet to _Carregar_Campos, which copies the first row into the fields and drops any cached
 * order. Inserir writes a new row and takes the key the procedure returns as the new ID, and
 * Excluir deletes by ID. The parent order is loaded on demand from the stored integer key the
 * first time Ordem_Servico is read.
 */
using System;
using System.Data;
using CALTARIX;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsOrdem_Servico_Anexo : ClasseBase
    {
        #region Propriedades

        #region ID
        /// <summary>
        /// The key is kept as text although every procedure receives it as SqlDbType.Int. An empty
        /// value means no row has been loaded or inserted yet, and Carregar and Excluir reject it.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        #endregion

        #region ID_Ordem_Servico
        /// <summary>
        /// int.MinValue means "no order". The Ordem_Servico getter skips loading for it and
        /// Carregar_Por_Caminho throws on it. Inserir passes whatever value it holds without
        /// checking it.
        /// </summary>
        private int myOsanx_oser_id = int.MinValue;
        #endregion

        #region Ordem_Servico
        private clsOrdem_Servico myOrdem_Servico = null;
        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                // The order is loaded only when nothing is cached and a key exists. Once loaded,
                // the same object is returned until the setter or _Carregar_Campos replaces it.
                if (myOrdem_Servico == null && myOsanx_oser_id != int.MinValue)
                {
                    // If this object's connection is open, the order shares it, so the load runs
                    // on the same connection. Otherwise the order opens its own connection from
                    // the same connection string.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
                        myOrdem_Servico.ID = myOsanx_oser_id;
                        myOrdem_Servico.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico.ID = myOsanx_oser_id;
                        myOrdem_Servico.Carregar();
                        // Only the order's private connection is closed here. The shared one in
                        // the other branch stays as the caller left it.
                        myOrdem_Servico.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico;
            }
            set
            {
                myOrdem_Servico = value;
                // Setting the order keeps the integer key in step with it. Null resets the key to
                // int.MinValue, so the getter will not reload the previous order.
                if (value != null)
                    myOsanx_oser_id = myOrdem_Servico.ID;
                else
                    myOsanx_oser_id = int.MinValue;
            }
        }
        #endregion

        #region Caminho
        public string Caminho { get; set; } = string.Empty;
        #endregion

        #region Arquivo
        public string Arquivo { get; set; } = string.Empty;
        #endregion

        #region Extensao
        public string Extensao { get; set; } = string.Empty;
        #endregion

        #region Descricao
        public string Descricao { get; set; } = string.Empty;
        #endregion

        #region Observacoes
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #endregion

        #region CONSTRUTOR
        public clsOrdem_Servico_Anexo(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsOrdem_Servico_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsOrdem_Servico_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Carregar
        public bool Carregar()
        {
            // Carregar needs only ID. The lookup fails fast with a translated CampoNaoPreenchido
            // exception before any procedure is built.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure Stp_Qry = new Stored_Procedure("sp_clsOrdem_Servico_Anexo_Carregar_ID");
            Stp_Qry.Adicionar_Parametro("@osanx_id", SqlDbType.Int, ID);
            try
            {
                // Any failure while running the procedure is rethrown after passing through
                // Traduzir_Erro, so callers see the translated exception rather than the raw one.
                myConexao.Carregar_Stored_Procedure(Stp_Qry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            // With zero rows the fields stay untouched and the method returns false. With one or
            // more rows only the first row is copied.
            if (Stp_Qry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Stp_Qry.Retorno_DataSet);
            }
            bool bRetorno = Stp_Qry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is read before the DataSet is disposed, because the result must not
            // touch the DataSet afterwards.
            Stp_Qry.Retorno_DataSet.Dispose();
            Stp_Qry = null;
            return bRetorno;
        }
        #endregion

        #region Carregar_Por_Caminho
        public bool Carregar_Por_Caminho()
        {
            // All four lookup values must be non-blank: order key, Arquivo, Extensao and Caminho.
            // Descricao and Observacoes play no part in the search.
            if (myOsanx_oser_id == int.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Ordem_Servico"));
            }
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }
            if (string.IsNullOrWhiteSpace(Extensao))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Extensao"));
            }
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            }

            // A match overwrites every field, ID included, from the found row. This is how to get
            // the ID of an attachment known only by its order and file location.
            Stored_Procedure Stp_Qry = new Stored_Procedure("sp_clsOrdem_Servico_Anexo_Carregar_Por_Caminho");
            Stp_Qry.Adicionar_Parametro("@osanx_oser_id", SqlDbType.Int, myOsanx_oser_id);
            Stp_Qry.Adicionar_Parametro("@osanx_caminho", SqlDbType.VarChar, Caminho);
            Stp_Qry.Adicionar_Parametro("@osanx_arquivo", SqlDbType.VarChar, Arquivo);
            Stp_Qry.Adicionar_Parametro("@osanx_extensao", SqlDbType.VarChar, Extensao);
            try
            {
                myConexao.Carregar_Stored_Procedure(Stp_Qry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (Stp_Qry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Stp_Qry.Retorno_DataSet);
            }
            bool bRetorno = Stp_Qry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Stp_Qry.Retorno_DataSet.Dispose();
            Stp_Qry = null;
            return bRetorno;
        }
        #endregion

        #region _Carregar_Campos
        /// <summary>
        /// Only row 0 is read, so callers must first check that the table has rows, as both load
        /// methods do. Text columns go through ToString, so DBNull becomes an empty string, but
        /// Convert.ToInt32 throws on a DBNull order key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["osanx_id"].ToString();
            myOsanx_oser_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["osanx_oser_id"]);
            // Dropping the cached order makes the next Ordem_Servico read load the order for the
            // key just read, not one cached from before.
            myOrdem_Servico = null;
            Caminho = dsQry.Tables[0].Rows[0]["osanx_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["osanx_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["osanx_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["osanx_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["osanx_observacoes"].ToString();
        }
        #endregion

        #region Salvar
        private void Salvar()
        {
        }
        #endregion

        #region Inserir
        public void Inserir()
        {
            // Only Caminho and Arquivo are required here. Extensao, Descricao and Observacoes may
            // be empty, and the order key is not checked.
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            }
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }
            Stored_Procedure Stp_Qry = new Stored_Procedure("sp_clsOrdem_Servico_Anexo_Inserir");
            // @chave is the return parameter. After execution its value becomes ID through
            // Retorno_Valor; for example, a returned 57 leaves ID as "57" and marks the object
            // loaded.
            Stp_Qry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            Stp_Qry.Adicionar_Parametro("@osanx_oser_id", SqlDbType.Int, myOsanx_oser_id);
            Stp_Qry.Adicionar_Parametro("@osanx_caminho", SqlDbType.VarChar, Caminho);
            Stp_Qry.Adicionar_Parametro("@osanx_arquivo", SqlDbType.VarChar, Arquivo);
            Stp_Qry.Adicionar_Parametro("@osanx_extensao", SqlDbType.VarChar, Extensao);
            Stp_Qry.Adicionar_Parametro("@osanx_descricao", SqlDbType.VarChar, Descricao);
            Stp_Qry.Adicionar_Parametro("@osanx_observacoes", SqlDbType.VarChar, Observacoes);
            try
            {
                myConexao.Executar_Stored_Procedure(Stp_Qry);
                ID = Stp_Qry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion


        #region Excluir
        /// <summary>
        /// Only the database row is removed. This object keeps its fields, including ID, after the
        /// call.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure Stp_Qry = new Stored_Procedure("sp_clsOrdem_Servico_Anexo_Excluir");
            Stp_Qry.Adicionar_Parametro("@osanx_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(Stp_Qry);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
