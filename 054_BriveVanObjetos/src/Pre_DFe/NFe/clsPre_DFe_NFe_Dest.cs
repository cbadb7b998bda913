/*
 * Holds the recipient block of one pre-document NFe record and moves it between memory and the
 * database through stored procedures. The row is keyed by the parent record's ID, kept as a string
 * in myPdnfe_dest_pdnfe_id. From outside, that key can only be set through the Pre_DFe_NFe
 * property, which also loads the parent lazily on first read. Carregar reads one row into the
 * public string fields, and Inserir writes all of them back as a new row. Both throw unless a
 * parent has been assigned first.
 */
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    public class clsPre_DFe_NFe_Dest : ClasseBase
    {
        /// <summary>
        /// Parent key and the only identity of this row. Empty means no parent is linked: Carregar
        /// and Inserir then throw, and the Pre_DFe_NFe getter returns null.
        /// </summary>
        private string myPdnfe_dest_pdnfe_id = System.String.Empty;
        /// <summary>
        /// Cached parent object. Null together with a non-empty key means the parent has not been
        /// loaded yet.
        /// </summary>
        private clsPre_DFe_NFe myPre_DFe_NFe = null;
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            // Loads the parent at most once. After it is cached, later reads return the same
            // object even if its Carregar found no row. In that case the object carries only the
            // ID and default field values.
            get
            {
                if (this.myPre_DFe_NFe == null && !myPdnfe_dest_pdnfe_id.IsNullOrWhiteSpace())
                {
                    // If this object's connection is open, the parent is loaded on it. Otherwise
                    // the parent gets its own connection from the same connection string and
                    // closes it right after the load, so reading the property leaves no extra
                    // connection open.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myPre_DFe_NFe = new clsPre_DFe_NFe(this.mySessao, this.myConexao);
                        this.myPre_DFe_NFe.ID = this.myPdnfe_dest_pdnfe_id;
                        this.myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        this.myPre_DFe_NFe = new clsPre_DFe_NFe(this.mySessao, this.myConexao.String_Conexao);
                        this.myPre_DFe_NFe.ID = this.myPdnfe_dest_pdnfe_id;
                        this.myPre_DFe_NFe.Carregar();
                        this.myPre_DFe_NFe.Conexao.Fechar();
                    }
                }
                return this.myPre_DFe_NFe;
            }
            set
            {
                // Keeps the key and the cache in step. Assigning an object copies its ID as it is
                // at that moment. Assigning null clears the key, so later Carregar or Inserir
                // calls throw for the missing field.
                this.myPre_DFe_NFe = value;
                if (value != null)
                    this.myPdnfe_dest_pdnfe_id = this.myPre_DFe_NFe.ID;
                else
                    this.myPdnfe_dest_pdnfe_id = System.String.Empty;
            }
        }

        /// <summary>
        /// Recipient fields, all held as text and empty by default. Inserir passes each one as it
        /// stands, empty or not.
        /// </summary>
        public string CNPJ { get; set; } = System.String.Empty;
        public string CPF { get; set; } = System.String.Empty;
        public string xNome { get; set; } = System.String.Empty;
        public string ender_xLgr { get; set; } = System.String.Empty;
        public string ender_nro { get; set; } = System.String.Empty;
        public string ender_xCpl { get; set; } = System.String.Empty;
        public string ender_xBairro { get; set; } = System.String.Empty;
        public string ender_cMun { get; set; } = System.String.Empty;
        public string ender_xMun { get; set; } = System.String.Empty;
        public string ender_UF { get; set; } = System.String.Empty;
        public string ender_CEP { get; set; } = System.String.Empty;
        public string ender_cPais { get; set; } = System.String.Empty;
        public string ender_xPais { get; set; } = System.String.Empty;
        public string ender_fone { get; set; } = System.String.Empty;
        public string IE { get; set; } = System.String.Empty;
        public string ISUF { get; set; } = System.String.Empty;
        public string IM { get; set; } = System.String.Empty;
        public string email { get; set; } = System.String.Empty;

        public clsPre_DFe_NFe_Dest(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsPre_DFe_NFe_Dest(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsPre_DFe_NFe_Dest (clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        
        /// <summary>
        /// Returns true when the procedure found a row for the parent key and false otherwise. On
        /// false, the fields keep their previous values. Only failures of the procedure call itself
        /// are passed through Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.myPdnfe_dest_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure objSPC = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Dest_Carregar_ID");
            objSPC.Adicionar_Parametro("@pdnfe_dest_pdnfe_id", SqlDbType.Int, this.myPdnfe_dest_pdnfe_id, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSPC, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSPC.Retorno_DataSet);
            }
            // The row count is read a second time to form the return value before the DataSet is
            // disposed. The fields already hold copied strings, so disposing the DataSet does not
            // affect them.
            bool r = objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSPC.Retorno_DataSet.Dispose();
            return r;
        }

        /// <summary>
        /// Copies only the first row and marks the object as loaded. The key is refreshed from the
        /// row and the cached parent is dropped, so the next Pre_DFe_NFe read reloads the parent
        /// with that key. Every column goes through ToString, so a database NULL becomes an empty
        /// string.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.myCarregado = true;
            this.myPdnfe_dest_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_dest_pdnfe_id"].ToString();
            this.myPre_DFe_NFe = null;
            this.CNPJ = dsQry.Tables[0].Rows[0]["pdnfe_dest_CNPJ"].ToString();
            this.CPF = dsQry.Tables[0].Rows[0]["pdnfe_dest_CPF"].ToString();
            this.xNome = dsQry.Tables[0].Rows[0]["pdnfe_dest_xNome"].ToString();
            this.ender_xLgr = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xLgr"].ToString();
            this.ender_nro = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_nro"].ToString();
            this.ender_xCpl = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xCpl"].ToString();
            this.ender_xBairro = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xBairro"].ToString();
            this.ender_cMun = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_cMun"].ToString();
            this.ender_xMun = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xMun"].ToString();
            this.ender_UF = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_UF"].ToString();
            this.ender_CEP = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_CEP"].ToString();
            this.ender_cPais = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_cPais"].ToString();
            this.ender_xPais = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_xPais"].ToString();
            this.ender_fone = dsQry.Tables[0].Rows[0]["pdnfe_dest_ender_fone"].ToString();
            this.IE = dsQry.Tables[0].Rows[0]["pdnfe_dest_IE"].ToString();
            this.ISUF = dsQry.Tables[0].Rows[0]["pdnfe_dest_ISUF"].ToString();
            this.IM = dsQry.Tables[0].Rows[0]["pdnfe_dest_IM"].ToString();
            this.email = dsQry.Tables[0].Rows[0]["pdnfe_dest_email"].ToString();
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Writes the current field values as a new row under the parent key. With an empty key it
        /// throws before any database call. The object is marked loaded only after the procedure
        /// succeeds. No check for an existing row is made here, so what happens on a duplicate key
        /// depends on the procedure.
        /// </summary>
        public void Inserir()
        {
            if (String.IsNullOrWhiteSpace(this.myPdnfe_dest_pdnfe_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }
            EVRANO.Stored_Procedure objSPC = new EVRANO.Stored_Procedure("sp_clsPre_DFe_NFe_Dest_Inserir");
            objSPC.Adicionar_Parametro("@pdnfe_dest_pdnfe_id", SqlDbType.Int, this.myPdnfe_dest_pdnfe_id, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_CNPJ", SqlDbType.VarChar, this.CNPJ, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_CPF", SqlDbType.VarChar, this.CPF, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_xNome", SqlDbType.VarChar, this.xNome, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_ender_xLgr", SqlDbType.VarChar, this.ender_xLgr, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_ender_nro", SqlDbType.VarChar, this.ender_nro, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_ender_xCpl", SqlDbType.VarChar, this.ender_xCpl, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_ender_xBairro", SqlDbType.VarChar, this.ender_xBairro, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_ender_cMun", SqlDbType.VarChar, this.ender_cMun, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_ender_xMun", SqlDbType.VarChar, this.ender_xMun, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_ender_UF", SqlDbType.VarChar, this.ender_UF, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_ender_CEP", SqlDbType.VarChar, this.ender_CEP, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_ender_cPais", SqlDbType.VarChar, this.ender_cPais, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_ender_xPais", SqlDbType.VarChar, this.ender_xPais, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_ender_fone", SqlDbType.VarChar, this.ender_fone, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_IE", SqlDbType.VarChar, this.IE, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_ISUF", SqlDbType.VarChar, this.ISUF, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_IM", SqlDbType.VarChar, this.IM, false);
            objSPC.Adicionar_Parametro("@pdnfe_dest_email", SqlDbType.VarChar, this.email, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSPC);
                this.myCarregado = true;
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
