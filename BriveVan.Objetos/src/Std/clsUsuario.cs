/*
 * Represents a user account loaded by ID, code, employee code, login with password, or PIN. Every
 * path ends in _Carregar_Campos, which copies the first row, marks the object as loaded and resets
 * the default branch. The login and PIN lookups build SQL text that decrypts stored columns on the
 * server with constant passphrases, while the other lookups call stored procedures. Filial_Padrao
 * and Grupos load lazily on first read. The session and auto-logon helpers need ID to be set,
 * which normally happens during a prior load.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Std;
using CALTARIX.Exceptions.Std;
using System.Data;

namespace BriveVan.Objetos.Std
{
    public class clsUsuario : ClasseBase
    {
        /// <summary>
        /// Passphrases given to the server's DECRYPTBYPASSPHRASE and ENCRYPTBYPASSPHRASE. If they
        /// change, values already stored under the old passphrase no longer decrypt in these
        /// queries.
        /// </summary>
        private const string cntPassKey = "<PASS_KEY>";
        private const string cntPinKey = "<PIN_KEY>";
        private const string cntPassID = "<ID_KEY>";

        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myNome = string.Empty;
        private string myNome_Login = string.Empty;
        private string mySenha = string.Empty;
        /// <summary>
        /// Branch ID that drives the lazy Filial_Padrao load. Empty means no default branch.
        /// </summary>
        private string myCuse_Filial_Default = string.Empty;
        /// <summary>
        /// Stays null until Grupos is first read.
        /// </summary>
        private List<clsGrupo> myGrupos;

        private clsFilial myFilial_Padrao = null;

        private bool myPode_Alternar_Filiais = false;
        private bool myPossui_Nivel_Gerencia = false;
        private bool myInativo = false;
        private bool myPode_Exportar_Dados_Grid = false;

        /// <summary>
        /// Read-only, so these values can only come from a loaded row.
        /// </summary>
        public bool Pode_Exportar_Dados_Grid { get { return this.myPode_Exportar_Dados_Grid; } }
        public bool Inativo { get { return this.myInativo; } }

        public bool Possui_Nivel_Gerencia
        {
            get { return this.myPossui_Nivel_Gerencia; }
            set { this.myPossui_Nivel_Gerencia = value; }
        }

        public bool Pode_Alternar_Filiais
        {
            get { return this.myPode_Alternar_Filiais; }
            set { this.myPode_Alternar_Filiais = value; }
        }

        public clsFilial Filial_Padrao
        {
            get
            {
                // Loads the branch only when nothing is cached and an ID is known, using the same
                // open-or-own-connection rule as the other lazy getters.
                if ((this.myFilial_Padrao == null) && (this.myCuse_Filial_Default != string.Empty))
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myFilial_Padrao = new clsFilial(this.mySessao, this.myConexao);

                        this.myFilial_Padrao.ID = this.myCuse_Filial_Default;
                        this.myFilial_Padrao.Carregar();
                    }
                    else
                    {
                        this.myFilial_Padrao = new clsFilial(this.mySessao, this.myConexao.String_Conexao);

                        this.myFilial_Padrao.ID = this.myCuse_Filial_Default;
                        this.myFilial_Padrao.Carregar();

                        this.myFilial_Padrao.Conexao.Fechar();
                    }
                }

                return this.myFilial_Padrao;
            }
            set
            {
                this.myFilial_Padrao = value;

                // Assigning null clears the key as well, so the getter will not reload a branch
                // afterward.
                if (value != null)
                    this.myCuse_Filial_Default = this.myFilial_Padrao.ID;
                else
                    this.myCuse_Filial_Default = string.Empty;
            }
        }

        public string Codigo
        {
            get { return this.myCodigo; }
            set { this.myCodigo = value; }
        }

        public string Nome
        {
            get { return this.myNome; }
            set { this.myNome = value; }
        }

        public string Senha
        {
            get { return this.mySenha; }
            set { this.mySenha = value; }
        }

        public string Nome_Login
        {
            get { return myNome_Login; }
            set { myNome_Login = value; }
        }

        public string ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }

        public List<clsGrupo> Grupos
        {
            get
            {
                // The list is cached after the first read. _Carregar_Campos does not clear it, so
                // loading a different user keeps the earlier groups.
                if (this.myGrupos == null)
                    this._Carregar_Grupos();

                return this.myGrupos;
            }
        }

        #region Construtores...

        /// <summary>
        /// These constructors pass a null session to the base class.
        /// </summary>
        public clsUsuario() : base((clsSessao)null)
        {
        }

        public clsUsuario(string sString_Conexao) : base((clsSessao)null, sString_Conexao)
        {
        }

        public clsUsuario(ConexaoSqlClient objConexao) : base((clsSessao)null, objConexao)
        {
        }

        public clsUsuario(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsUsuario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsUsuario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        
        public void Salvar()
        {
        }

        /// <summary>
        /// A blank or whitespace ID throws before querying. Returns true when a row matches, and
        /// only then are the fields replaced.
        /// </summary>
        public bool Carregar()
        {
            // Verificar se esta preenchida a propriedade ID...

            if (this.myID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Montar sql para pesquisa...

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            // Consultar Usuario...

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }


            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Carregar Campos da pesquisa para as prop.
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();;
            objSP = null;

            return bRetorno;
        }

        public bool Carregar_Por_Codigo()
        {
            // Verificar se esta preenchida a propriedade codigo...

            if (this.myCodigo.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CODIGO"));

            // Montar sql para pesquisa...

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_Codigo");

            objSP.Adicionar_Parametro("@cuse_code", SqlDbType.Char, myCodigo);

            // Consultar Usuario...

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Carregar Campos da pesquisa para as prop.
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose(); ;
            objSP = null;

            return bRetorno;
        }

        public bool Carregar_Por_Codigo_Funcionario()
        {
            // Verificar se esta preenchida a propriedade codigo...

            if (this.myCodigo.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CODIGO"));

            // Montar sql para pesquisa...

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUsuario_Carregar_Codigo_Funcionario");

            objSP.Adicionar_Parametro("@cuse_code", SqlDbType.Char, myCodigo);

            // Consultar Usuario...

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Carregar Campos da pesquisa para as prop.
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Login and password are only checked against the exact empty string, so whitespace
        /// passes. The row is found by login, and the stored password is decrypted into the Senha
        /// column and compared with mySenha using case-sensitive equality. An unknown login and a
        /// wrong password both return false and leave the fields unchanged.
        /// </summary>
        public bool Carregar_Por_Login()
        {
            string sQry = string.Empty;

            DataSet dsQry = new DataSet();

            // Verificações de obrigatoriedades...

            // Login de Rede...
            if (this.myNome_Login == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome_Login"));

            // Senha...
            if (this.mySenha == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Senha"));


            // Gerar query com criptografia e consultar...

            sQry = string.Format("SELECT CAST(DECRYPTBYPASSPHRASE ('{0}', cuse_pass_evrano) AS VARCHAR(MAX)) AS Senha, * FROM CALTARIX_User WHERE cuse_alia = '{1}'", cntPassKey, _Escapar_Texto(myNome_Login));

            // This call is not wrapped in Erros.Traduzir_Erro, so database errors reach the caller
            // untranslated.
            dsQry = myConexao.Carregar_DataSet(sQry);

            // Verificar se encontrou algum usuario...

            if (dsQry.Tables[0].Rows.Count > 0)
            {
                // Verificar se senha e igual a informada...
                if (dsQry.Tables[0].Rows[0]["Senha"].ToString() == mySenha)
                {
                    // mySenha is not reset by _Carregar_Campos, so it keeps the password that was
                    // entered.
                    _Carregar_Campos(dsQry);

                    dsQry.Dispose();
                    dsQry = null;

                    return true;
                }
                else
                {
                    dsQry.Dispose();
                    dsQry = null;

                    return false;
                }
            }
            else
            {
                dsQry.Dispose();
                dsQry = null;

                return false;
            }
        }

        public bool Carregar_Por_PIN(string sPIN)
        {
            // Matches any user whose decrypted PIN equals the value given. If several match, only
            // the first row is loaded. A null PIN becomes empty text in the query.
            string sQry = string.Format("SELECT * FROM CALTARIX_User WHERE CAST(DECRYPTBYPASSPHRASE ('{0}', cuse_pass_pin) AS VARCHAR(MAX)) = '{1}'", cntPinKey, _Escapar_Texto(sPIN));

            DataSet dsQry = this.myConexao.Carregar_DataSet(sQry);

            if (dsQry.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(dsQry);

                dsQry.Dispose();

                return true;
            }
            else
            {
                dsQry.Dispose();

                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal. For example,
        /// a'b becomes a''b. Null comes back as null.
        /// </summary>
        private static string _Escapar_Texto(string sValor)
        {
            if (sValor == null)
                return null;

            return sValor.Replace("'", "''");
        }

        /// <summary>
        /// Reads only row 0 and sets myCarregado on the base object. Password and groups are left
        /// untouched.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //Carregar Propriedades com campos...

            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["cuse_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["cuse_code"].ToString();
            myNome_Login = dsQry.Tables[0].Rows[0]["cuse_alia"].ToString().Trim();
            myNome = dsQry.Tables[0].Rows[0]["cuse_desc"].ToString().Trim();

            // Clearing through the property has to come first. The next line then stores the new
            // key, and reversing the two lines would wipe that key.
            this.Filial_Padrao = null;
            myCuse_Filial_Default = dsQry.Tables[0].Rows[0]["cuse_filial_default"].ToString().Trim();

            // Convert.ToBoolean throws on DBNull, so a NULL in either flag column makes the load
            // fail partway.
            myPode_Alternar_Filiais = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuse_alternar_filial"]);
            // Manager level is set only when the text is exactly "99", with no trimming. Inactive
            // is set only when the trimmed status is "1".
            myPossui_Nivel_Gerencia = dsQry.Tables[0].Rows[0]["cuse_leve"].ToString() == "99";
            myInativo = (dsQry.Tables[0].Rows[0]["cuse_stat"].ToString().Trim() == "1");
            myPode_Exportar_Dados_Grid = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuse_exportacao_grid"]);
        }

        private void _Carregar_Grupos()
        {
            // The list is created before the query runs, so a failed query leaves it empty and
            // cached, and later reads will not retry.
            this.myGrupos = new List<clsGrupo>();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Carregar_Grupos");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.VarChar, this.ID);

            myConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow drGrupo in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each group carries only its ID and a null session. None of them is loaded.
                clsGrupo objGrupo = new clsGrupo((clsSessao)null);

                objGrupo.ID = drGrupo["cusg_cgrp_fkey"].ToString();

                this.myGrupos.Add(objGrupo);
            }
        }

        /// <summary>
        /// Returns the user ID encrypted on the server and rendered by CONVERT style 1 as
        /// hexadecimal text. Returns an empty string when no row matches the ID.
        /// </summary>
        public string Pegar_ID_Logon_Automatico()
        {
            // Verificar se esta preenchida a propriedade ID...

            if (this.myID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Montar sql para pesquisa...

            string strSQL = string.Format("SELECT CONVERT(VARCHAR(MAX), ENCRYPTBYPASSPHRASE('{0}', cuse_pkey), 1) AS ID_Logon FROM CALTARIX_User WHERE cuse_pkey = '{1}'", cntPassID, _Escapar_Texto(myID));

            // Consultar Usuario...

            DataSet dsQry = this.myConexao.Carregar_DataSet(strSQL);

            string sRetorno = string.Empty;

            if (dsQry.Tables[0].Rows.Count > 0)
            {
                //Carregar Campos da pesquisa para as prop.
                sRetorno = dsQry.Tables[0].Rows[0]["ID_Logon"].ToString();
            }

            dsQry.Dispose();

            return sRetorno;
        }

        /// <summary>
        /// Returns a clsSessao tied to this user and connection and loaded from the session ID the
        /// procedure returns. Returns null when the user has no session row. The result of
        /// objSessao.Carregar is not checked.
        /// </summary>
        public clsSessao Pegar_Ultima_Sessao()
        {
            // Validar se possui os dados necessarios para efetuar o comando...

            if (this.myID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Montar sql para execução...

            Stored_Procedure objSP = new Stored_Procedure("sp_clsUsuario_Pegar_Ultima_Sessao");

            // Incluir Parametros...

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.myID);


            // Executar...

            this.myConexao.Carregar_Stored_Procedure(objSP);


            // Verificar se retornou algum dado nesta sessao...

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsSessao objSessao = new clsSessao(this, this.myConexao);

                objSessao.ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["sessa_id"].ToString();
                objSessao.Carregar();

                return objSessao;
            }
            else
            {
                return null;
            }
        }
    }
}
