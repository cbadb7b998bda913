/*
 * Maps the recipient block of a pre-issue NFe (tax IDs, name, address, registrations, e-mail) to a
 * database row through stored procedures. The row is found and written by the parent NFe key, not
 * by an ID of its own, so the parent key must be set before Carregar or Inserir is called. The
 * parent object is loaded lazily from that key, through this object's open connection or through a
 * temporary connection that is closed afterward.
 */
using System;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Dest : ClasseBase
    {
        #region Atributo(s)
        /// <summary>
        /// Parent NFe key. It is also the lookup key for Carregar and the identity of the inserted
        /// row.
        /// </summary>
        private string myPdnfe_dest_pdnfe_id = string.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;

        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // Loads only when nothing is cached and the key is non-empty. With an empty key it
                // returns null with no query.
                if (myPre_DFe_NFe == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myPdnfe_dest_pdnfe_id))
                {
                    // An open connection is shared with the parent object.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_dest_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        // With no open connection, a separate connection is built from the
                        // connection string, used for the load, and then closed.
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_dest_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe;
            }
            set
            {
                // Setting the parent also sets the key Carregar and Inserir use. Setting null
                // empties it, so both methods then throw.
                myPre_DFe_NFe = value;
                if (value != null)
                    myPdnfe_dest_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_dest_pdnfe_id = String.Empty;
            }
        }
        /// <summary>
        /// CNPJ and CPF are both stored and sent. The code does not check that only one is filled.
        /// </summary>
        public string CNPJ { get; set; } = string.Empty;
        public string CPF { get; set; } = string.Empty;
        public string xNome { get; set; } = string.Empty;
        public string ender_xLgr { get; set; } = string.Empty;
        public string ender_nro { get; set; } = string.Empty;
        public string ender_xCpl { get; set; } = string.Empty;
        public string ender_xBairro { get; set; } = string.Empty;
        public string ender_cMun { get; set; } = string.Empty;
        public string ender_xMun { get; set; } = string.Empty;
        public string ender_UF { get; set; } = string.Empty;
        public string ender_CEP { get; set; } = string.Empty;
        public string ender_cPais { get; set; } = string.Empty;
        public string ender_xPais { get; set; } = string.Empty;
        public string ender_fone { get; set; } = string.Empty;
        public string IE { get; set; } = string.Empty;
        public string ISUF { get; set; } = string.Empty;
        public string IM { get; set; } = string.Empty;
        public string email { get; set; } = string.Empty;
        #endregion

        #region Construtor(es)
        /// <summary>
        /// Unlike the instalment class, this class has no parameterless constructor, so a session
        /// argument must always be passed.
        /// </summary>
        public clsPre_DFe_NFe_Dest(clsSessao objSessao) : base(objSessao) { }
        public clsPre_DFe_NFe_Dest(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPre_DFe_NFe_Dest(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Método(s)
        #region Carregar()
        /// <summary>
        /// Looks up the recipient by parent key. It returns true and fills the fields when a row
        /// exists, and returns false with the fields unchanged when none does.
        /// </summary>
        public Boolean Carregar()
        {
            // Although the error names ID, the value checked is the parent key.
            if (string.IsNullOrWhiteSpace(myPdnfe_dest_pdnfe_id)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            CALTARIX.Stored_Procedure cQry = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Dest_Carregar_ID");
            cQry.Adicionar_Parametro("@pdnfe_dest_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_dest_pdnfe_id, false);
            try { myConexao.Carregar_Stored_Procedure(cQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception erro) { throw Erros.Traduzir_Erro(erro); }
            // Only the first row of the first table is used.
            if (cQry.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(cQry.Retorno_DataSet); }
            var retorno = cQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            cQry.Retorno_DataSet.Dispose();
            return retorno;
        }
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            // The key is reread from the row, and the cached parent is cleared so the next read of
            // Pre_DFe_NFe loads the parent for this key.
            myPdnfe_dest_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_dest_pdnfe_id"].ToString();
            myPre_DFe_NFe = null;
            // DBNull.ToString() yields an empty string, so NULL columns load as empty strings, the
            // same as the defaults.
            CNPJ = dsQry.Tables[0].Rows[0]["pdnfe_dest_CNPJ"].ToString();
            CPF = dsQry.Tables[0].Rows[0]["pdnfe_dest_CPF"].ToString();
            xNome = dsQry.Tables[0].Rows[0]["pdnfe_dest_xNome"].ToString();
            ender_xLgr = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xLgr"].ToString();
            ender_nro = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_nro"].ToString();
            ender_xCpl = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xCpl"].ToString();
            ender_xBairro = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xBairro"].ToString();
            ender_cMun = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_cMun"].ToString();
            ender_xMun = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xMun"].ToString();
            ender_UF = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_UF"].ToString();
            ender_CEP = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_CEP"].ToString();
            ender_cPais = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_cPais"].ToString();
            ender_xPais = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xPais"].ToString();
            ender_fone = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_fone"].ToString();
            IE = dsQry.Tables[0].Rows[0]["pdnfe_dest_IE"].ToString();
            ISUF = dsQry.Tables[0].Rows[0]["pdnfe_dest_ISUF"].ToString();
            IM = dsQry.Tables[0].Rows[0]["pdnfe_dest_IM"].ToString();
            email = dsQry.Tables[0].Rows[0]["pdnfe_dest_email"].ToString();
        }
        #endregion

        #region Salvar()
        private void Salvar()
        {
        }
        #endregion

        #region Inserir()
        public void Inserir()
        {
            // The parent key is the only required field. All text fields may be empty.
            if (string.IsNullOrWhiteSpace(myPdnfe_dest_pdnfe_id)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe")); }
            CALTARIX.Stored_Procedure cQry = new CALTARIX.Stored_Procedure("sp_clsPre_DFe_NFe_Dest_Inserir");
            cQry.Adicionar_Parametro("@pdnfe_dest_pdnfe_id", System.Data.SqlDbType.Int, myPdnfe_dest_pdnfe_id, false);
            // Every text field is sent as VarChar with its current value. Empty strings are sent
            // as empty strings, not as NULL.
            cQry.Adicionar_Parametro("@pdnfe_dest_CNPJ", System.Data.SqlDbType.VarChar, CNPJ, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_CPF", System.Data.SqlDbType.VarChar, CPF, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_xNome", System.Data.SqlDbType.VarChar, xNome, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_ender_xLgr", System.Data.SqlDbType.VarChar, ender_xLgr, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_ender_nro", System.Data.SqlDbType.VarChar, ender_nro, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_ender_xCpl", System.Data.SqlDbType.VarChar, ender_xCpl, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_ender_xBairro", System.Data.SqlDbType.VarChar, ender_xBairro, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_ender_cMun", System.Data.SqlDbType.VarChar, ender_cMun, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_ender_xMun", System.Data.SqlDbType.VarChar, ender_xMun, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_ender_UF", System.Data.SqlDbType.VarChar, ender_UF, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_ender_CEP", System.Data.SqlDbType.VarChar, ender_CEP, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_ender_cPais", System.Data.SqlDbType.VarChar, ender_cPais, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_ender_xPais", System.Data.SqlDbType.VarChar, ender_xPais, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_ender_fone", System.Data.SqlDbType.VarChar, ender_fone, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_IE", System.Data.SqlDbType.VarChar, IE, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_ISUF", System.Data.SqlDbType.VarChar, ISUF, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_IM", System.Data.SqlDbType.VarChar, IM, false);
            cQry.Adicionar_Parametro("@pdnfe_dest_email", System.Data.SqlDbType.VarChar, email, false);

            // No key is read back here, because the row is identified by the parent key already
            // held.
            try
            {
                myConexao.Executar_Stored_Procedure(cQry);
                // The loaded flag is set only after the procedure succeeds. A failure is
                // translated and rethrown with the flag unchanged.
                myCarregado = true;
            }
            catch (Exception erro) { throw Erros.Traduzir_Erro(erro); }
        }
        #endregion
        #endregion
    }
}
