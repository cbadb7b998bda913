/*
 * Reads and writes per-account parameter values through CALTARIX stored procedures. An instance
 * needs Nome_Parametro and ID_Conta set before Carregar. Carregar runs the load procedure on the
 * inherited connection and, when a row comes back, copies its key and value into ID and Valor.
 * Pegar builds and loads such an instance over a caller's open connection. Carregar_Conta hands
 * back the raw DataSet for one account. Gravar_Se_Inalterado sends both the value the caller read
 * and the new value, and the procedure reports whether it wrote and what the stored value is.
 */
using System;

namespace BriveVan.Objetos.CNAB
{
    /// <summary>
    /// The connection, session and loaded flag used below (myConexao, mySessao, myCarregado) come
    /// from ClasseBase.
    /// </summary>
    public class clsParametro : ClasseBase
    {
        /// <summary>
        /// Stays empty until Carregar finds a row, then holds bacp_pkey; Valor likewise holds
        /// bacp_valu.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Trimmed before being sent to the procedure, while Nome_Parametro is sent without
        /// trimming.
        /// </summary>
        public string ID_Conta  { get; set; } = string.Empty;
        public string Valor  { get; set; } = string.Empty;
        public string Nome_Parametro  { get; set; } = string.Empty;

        public clsParametro(clsSessao objSessao) : base(objSessao) { }
        public clsParametro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Used by _Pegar with a null session to reuse an already open connection.
        /// </summary>
        public clsParametro(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        public void Salvar()
        {
        }
        /// <summary>
        /// Retorna TRUE se encontrado, FALSE se n&#227;o encontrado
        /// </summary>
        public bool Carregar()
        {
            // valida&#231;&#245;es basicas 
            if (string.IsNullOrWhiteSpace(Nome_Parametro))
            { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome Parametro")); }
            // Nome_Parametro is checked first, so when both fields are blank the error names the
            // parameter, not the account.
            if (string.IsNullOrWhiteSpace(ID_Conta))
            { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID Conta Corrente")); }

            var objComm = new CALTARIX.Stored_Procedure("sp_CALTARIX_clsParametro_CNAB_Carregar_ID");

            objComm.Adicionar_Parametro("@bacp_bacc_Fkey", System.Data.SqlDbType.VarChar, ID_Conta.Trim());
            objComm.Adicionar_Parametro("@bacp_cnpa_Fkey", System.Data.SqlDbType.VarChar, Nome_Parametro);
            try
            {
                // Any failure while running the procedure is rethrown through Traduzir_Erro, so
                // callers get the translated exception instead of the raw one.
                myConexao.Carregar_Stored_Procedure(objComm, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);

            }
            // Zero rows leaves ID, Valor and the loaded flag as they were; only the first row is
            // ever read, even if the procedure returns several.
            if (objComm.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objComm.Retorno_DataSet);
            }
            // The count is taken before the DataSet is disposed on the next line.
            var bReturn = objComm.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objComm.Retorno_DataSet.Dispose();
            objComm = null;
            return bReturn;

        }
        /// <summary>
        /// Expects at least one row in the first table; Carregar only calls it after checking that.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {

            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["bacp_pkey"].ToString();
            Valor = dsQry.Tables[0].Rows[0]["bacp_valu"].ToString();
        }

        public void Excluir()
        {

        }

        /// <summary>
        /// Returns the instance even when nothing was found, because the bool from Carregar is
        /// dropped; a missing parameter shows up as empty ID and Valor. A blank sID_Conta passes
        /// the checks here but makes Carregar throw for ID Conta Corrente.
        /// </summary>
        public static clsParametro Pegar(CALTARIX.ConexaoSqlClient objConexao, string sNome_Parametro, string sID_Conta)
        {
            return _Pegar(objConexao, sNome_Parametro, sID_Conta);
        }
        static clsParametro _Pegar(CALTARIX.ConexaoSqlClient objConexao, string sNome_Parametro, string sID_Conta)
        {
            if (string.IsNullOrWhiteSpace(sNome_Parametro))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception(nameof(sNome_Parametro)));
            }
            // A closed connection is rejected rather than opened.
            if (objConexao == null || objConexao.Estado_Conexao != System.Data.ConnectionState.Open)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception(nameof(objConexao)));
            }

            clsParametro param = new clsParametro(null, objConexao) { Nome_Parametro = sNome_Parametro, ID_Conta = sID_Conta  };
            param.Carregar();
            return param;
        }

        /// <summary>
        /// Returns the procedure's DataSet without disposing it, so the caller owns it and must
        /// dispose it.
        /// </summary>
        public static System.Data.DataSet Carregar_Conta(CALTARIX.ConexaoSqlClient objConexao,string sConta_ID)
        {
            if (string.IsNullOrWhiteSpace(sConta_ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception(nameof(sConta_ID)));
            }
            if (objConexao == null || objConexao.Estado_Conexao != System.Data.ConnectionState.Open)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception(nameof(objConexao)));
            }

            CALTARIX.Stored_Procedure objComm = new CALTARIX.Stored_Procedure("sp_CALTARIX_clsParametro_CNAB_Carregar_Conta");
            // Sent as Char after trimming, unlike the VarChar keys used in Carregar.
            objComm.Adicionar_Parametro("@bacc_pkey", System.Data.SqlDbType.Char, sConta_ID.Trim());
            try
            {
                objConexao.Carregar_Stored_Procedure(objComm, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            return objComm.Retorno_DataSet;
        }

        /// <summary>
        /// Retorna se parametro foi gravado ou nao
        /// Se nao foi, retorna o valor atual
        /// </summary>
        public static bool Gravar_Se_Inalterado(CALTARIX.ConexaoSqlClient objConexao,
                                                string sConta_ID,
                                                string sParametro_ID,
                                                bool bExistia,
                                                string sValor_Lido,
                                                string sValor_Novo,
                                                out string sValor_Atual)
        {
            // Stays null unless the procedure returns a non-null Valor_Atual.
            sValor_Atual = null;
            if (string.IsNullOrWhiteSpace(sConta_ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception(nameof(sConta_ID)));
            }
            if (string.IsNullOrWhiteSpace(sParametro_ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception(nameof(sParametro_ID)));
            }
            if (objConexao == null || objConexao.Estado_Conexao != System.Data.ConnectionState.Open)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception(nameof(objConexao)));
            }

            CALTARIX.Stored_Procedure objComm = new CALTARIX.Stored_Procedure("sp_CALTARIX_clsParametro_CNAB_Gravar");
            objComm.Adicionar_Parametro("@bacc_pkey", System.Data.SqlDbType.Char, sConta_ID.Trim());
            objComm.Adicionar_Parametro("@cnpa_pkey", System.Data.SqlDbType.Char, sParametro_ID.Trim());
            objComm.Adicionar_Parametro("@Existia", System.Data.SqlDbType.Bit, bExistia);
            // The two nulls are sent differently: a null read value goes as DBNull, while a null
            // new value goes as an empty string. For example, sValor_Lido null and sValor_Novo
            // null reach the procedure as DBNull and "".
            objComm.Adicionar_Parametro("@Valor_Lido", System.Data.SqlDbType.VarChar, (sValor_Lido != null) ? (object)sValor_Lido : DBNull.Value);
            objComm.Adicionar_Parametro("@Valor_Novo", System.Data.SqlDbType.VarChar, (sValor_Novo ?? string.Empty) );
            try
            {
                objConexao.Carregar_Stored_Procedure(objComm, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Reads only the first row of the first table, which must exist and carry Valor_Atual
            // and Gravado columns.
            var data = objComm.Retorno_DataSet.Tables[0].Rows[0];
            if(data["Valor_Atual"] != DBNull.Value)
            {
                sValor_Atual = data["Valor_Atual"].ToString();
            }
            // Gravado becomes the return value; Valor_Atual above is filled whether or not the
            // write happened.
            bool bReturn = Convert.ToBoolean(data["Gravado"]);
            objComm.Retorno_DataSet.Dispose();
            objComm = null;
            return bReturn;
        }
    }
}
