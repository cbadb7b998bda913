/*
 * Holds one attachment of a production order in memory and loads it from the database. The order
 * is kept both as an id in myOpanx_pror_id and as a lazily built clsOrdem_Producao behind
 * Ordem_Producao, with int.MinValue meaning no order. Carregar finds a row by ID, and
 * Carregar_Por_Caminho finds one by order, path, file name and extension. Both hand the result to
 * _Carregar_Campos, which fills every field and clears the cached order so it is rebuilt on next
 * access. Both report whether a row was found.
 */
using System;
using System.Data;
using BriveVan.Objetos;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public partial class clsOrdem_Producao_Anexo : ClasseBase
    {
        #region "Propriedades"
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// int.MinValue is the "no order" marker: the Ordem_Producao getter skips loading for it
        /// and Carregar_Por_Caminho rejects it.
        /// </summary>
        private int myOpanx_pror_id = int.MinValue;

        private clsOrdem_Producao myOrdem_Producao = null;
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                // The order is loaded once; a cached object or the marker id skips the database.
                if (myOrdem_Producao == null && myOpanx_pror_id != int.MinValue)
                {
                    // With an open connection the order loads on that same connection object;
                    // otherwise a separate connection is built from the connection string and
                    // closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
                        myOrdem_Producao.ID = myOpanx_pror_id;
                        // The bool from Carregar is not checked, so a missing order still yields a
                        // cached clsOrdem_Producao with its ID set.
                        myOrdem_Producao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao.ID = myOpanx_pror_id;
                        myOrdem_Producao.Carregar();
                        myOrdem_Producao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao;
            }

            set
            {
                // Assigning an order copies its ID into myOpanx_pror_id, and assigning null resets
                // it to the marker, so the id sent on insert follows the assigned object.
                myOrdem_Producao = value;
                if (value != null)
                    myOpanx_pror_id = myOrdem_Producao.ID;
                else
                    myOpanx_pror_id = int.MinValue;
            }
        }

        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region "Construtores/Destrutores"

        public clsOrdem_Producao_Anexo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrdem_Producao_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Producao_Anexo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos Públicos"
        public bool Carregar()
        {
            // A blank ID throws before any query; the string ID is sent as an Int parameter.
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            var objQry = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Anexo_Carregar_ID");
            objQry.Adicionar_Parametro("@opanx_id", SqlDbType.Int, ID, false);

            try { myConexao.Carregar_Stored_Procedure(objQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // Only the first row is used when several come back, since _Carregar_Campos reads row
            // 0.
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }

            // The found/not-found result is taken before the DataSet is disposed.
            bool retorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQry.Retorno_DataSet.Dispose();
            objQry = null;
            return retorno;
        }
        public bool Carregar_Por_Caminho()
        {
            // All four lookup keys are required, and the order id is checked first.
            if (myOpanx_pror_id == int.MinValue) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem_Producao")); }
            if (string.IsNullOrWhiteSpace(Arquivo)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo")); }
            if (string.IsNullOrWhiteSpace(Extensao)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao")); }
            if (string.IsNullOrWhiteSpace(Caminho)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho")); }

            var objQry = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Anexo_Carregar_Por_Caminho");
            objQry.Adicionar_Parametro("@opanx_pror_id", SqlDbType.Int, myOpanx_pror_id, false);
            objQry.Adicionar_Parametro("@opanx_caminho", SqlDbType.VarChar, Caminho, false);
            objQry.Adicionar_Parametro("@opanx_arquivo", SqlDbType.VarChar, Arquivo, false);
            objQry.Adicionar_Parametro("@opanx_extensao", SqlDbType.VarChar, Extensao, false);

            try { myConexao.Carregar_Stored_Procedure(objQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQry.Retorno_DataSet);
            }

            bool retorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQry.Retorno_DataSet.Dispose();
            objQry = null;
            return retorno;
        }
        #endregion

        #region "Métodos Privados"
        /// <summary>
        /// Reads row 0 only, so callers check the row count first. opanx_pror_id must not be
        /// DBNull, because Convert.ToInt32 throws on it.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["opanx_id"].ToString();
            myOpanx_pror_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["opanx_pror_id"]);
            // Clearing the cache makes Ordem_Producao reload for the newly read id instead of
            // returning an order from an earlier load.
            myOrdem_Producao = null;
            Caminho = dsQry.Tables[0].Rows[0]["opanx_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["opanx_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["opanx_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["opanx_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["opanx_observacoes"].ToString();
        }
        #endregion
    }
}
