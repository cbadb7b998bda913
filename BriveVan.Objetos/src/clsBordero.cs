/*
 * Maps one borderô row to an object through stored procedures: Carregar reads it by ID, and Salvar
 * inserts or updates its approval date, approving user's key and memo. Numero and Emissao are
 * read-only; they are filled only when a row is loaded and are never sent by Salvar. The approving
 * user is kept as a key string and loaded lazily, reusing the shared connection when it is open.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Entidade de borderô
    /// </summary>

    #region "Propriedades"
    public class clsBordero : ClasseBase
    {
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }


        /// <summary>
        /// Usuario que confirmou a aprovação
        /// </summary>
        public clsUsuario Usuario_Validacao
        {
            get
            {
                // Loads the user once, and only when a key exists; a NULL key column arrives as an
                // empty string. Unlike the related objects elsewhere in this namespace, clsUsuario
                // is built from the connection alone, without the session.
                if (myUsuario_Validacao == null && myBord_validacao_cuse_fkey != string.Empty)
                {
                    // If the shared connection is open, the user reuses it. Otherwise the user
                    // gets its own connection, which is closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Validacao = new clsUsuario(myConexao);
                        myUsuario_Validacao.ID = myBord_validacao_cuse_fkey;
                        myUsuario_Validacao.Carregar();
                    }
                    else
                    {
                        myUsuario_Validacao = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Validacao.ID = myBord_validacao_cuse_fkey;
                        myUsuario_Validacao.Carregar();
                        myUsuario_Validacao.Conexao.Fechar();
                    }
                }
                return myUsuario_Validacao;
            }
            set
            {
                myUsuario_Validacao = value;
                // Copies the user's ID into the key field that Salvar persists.
                myBord_validacao_cuse_fkey = myUsuario_Validacao.ID;
            }
        }

        /// <summary>
        /// Data da aprovação
        /// </summary>
        public DateTime? Data_Validacao
        {
            get { return myData_Validacao; }
            set { myData_Validacao = value; }
        }


        /// <summary>
        /// Emissao do Documento
        /// </summary>
        public DateTime Emissao
        {
            get { return myEmissao; }
        }

        /// <summary>
        /// Número do Documento
        /// </summary>

        public string Numero
        {
            get { return myNumero; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myID = string.Empty;
        private string myNumero = string.Empty;
        private DateTime myEmissao;
        private string myBord_validacao_cuse_fkey = string.Empty;
        private DateTime? myData_Validacao=null;
        private clsUsuario myUsuario_Validacao;
        private string myObservacoes = string.Empty;
        #endregion

        #region "Construtores"

        public clsBordero(clsSessao objSessao) : base(objSessao)
        {
            // conexão já é aberta e fechada dentro da classe
        }
        public clsBordero(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsBordero(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            // conexão já é aberta e fechada por fora da classe.
        }

        #endregion

        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsBordero_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsBordero_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@bord_id", SqlDbType.Int, myID);
            }

            if (myData_Validacao.HasValue)
            {
                objSP.Adicionar_Parametro("@bord_data_validacao", SqlDbType.DateTime, myData_Validacao);
            }
            else
            {
                objSP.Adicionar_Parametro("@bord_data_validacao", SqlDbType.DateTime, System.DBNull.Value);
            }

            if (!string.IsNullOrWhiteSpace(myBord_validacao_cuse_fkey))
            {
                objSP.Adicionar_Parametro("@bord_validacao_cuse_fkey", SqlDbType.Char, myBord_validacao_cuse_fkey);
            }
            else
            {
                objSP.Adicionar_Parametro("@bord_validacao_cuse_fkey", SqlDbType.Char, DBNull.Value);
            }
            objSP.Adicionar_Parametro("@bord_memo", SqlDbType.VarChar ,myObservacoes);
            
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }

            // Only the insert path reaches here with a blank ID. After the new key is stored,
            // later Salvar calls on this instance update.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }


        /// <summary>
        /// Returns whether a row was found; with no row, the fields are left unchanged. A blank ID
        /// throws the translated exception before any database call.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsBordero_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.RetornoDataSet);
            }
            catch (System.Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool RetVal = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return RetVal;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado=true;
            myID = dsQry.Tables[0].Rows[0]["bord_id"].ToString();
            myNumero = dsQry.Tables[0].Rows[0]["bord_docu_numb"].ToString();
            // The emission date is converted without a null check, so this column must hold a
            // value.
            myEmissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bord_regi_date"]);
            // A NULL date becomes an empty string through DBNull.ToString(). This test maps that
            // to null instead of passing DBNull to Convert.ToDateTime, which would throw.
            if(!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["bord_data_validacao"].ToString()))
            {
                myData_Validacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bord_data_validacao"]);
            }
            else
            {
                myData_Validacao = null;
            }
            myBord_validacao_cuse_fkey= dsQry.Tables[0].Rows[0]["bord_validacao_cuse_fkey"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["bord_memo"].ToString();
        }

    }
}
