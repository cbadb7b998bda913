/*
 * Persists one record through stored procedures, using the session and connection held by
 * ClasseBase. Salvar inserts when ID is blank and copies the generated key back into ID; otherwise
 * it updates by ID. Carregar fills every field from the first returned row, while
 * Carregar_Para_Persistencia fills only Codigo and Fantasia. Excluir deletes by ID, and
 * Carregar_Todos returns all rows as a DataSet the caller keeps. Exceptions from instance calls go
 * through Erros.Traduzir_Erro before being rethrown.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsFabricante : ClasseBase
    {
        #region [との CAMPOS PRIVADOS - CLSFABRICANTE                             とのーー]
        /// <summary>
        /// An empty or whitespace ID marks a record not yet saved; Salvar uses this to choose
        /// between insert and update.
        /// </summary>
        private String myID = String.Empty;
        private String myCodigo = String.Empty;
        private String myRazao_Social = String.Empty;
        private String myFantasia = String.Empty;
        private String myTelefone = String.Empty;
        private String myFax = String.Empty;
        private String myInternet = String.Empty;
        private String myEmail = String.Empty;
        #endregion


        #region [との PROPRIEDADES PUBLICAS - CLSFABRICANTE                       とのーー]
        public String ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }

        public String Codigo
        {
            get { return this.myCodigo; }
            set { this.myCodigo = value; }
        }

        public String Razao_Social
        {
            get { return this.myRazao_Social; }
            set { this.myRazao_Social = value; }
        }

        public String Fantasia
        {
            get { return this.myFantasia; }
            set { this.myFantasia = value; }
        }

        public String Telefone
        {
            get { return this.myTelefone; }
            set { this.myTelefone = value; }
        }

        public String Fax
        {
            get { return this.myFax; }
            set { this.myFax = value; }
        }

        public String Internet
        {
            get { return this.myInternet; }
            set { this.myInternet = value; }
        }

        public String Email
        {
            get { return this.myEmail; }
            set { this.myEmail = value; }
        }
        #endregion

        #region [との CONSTRUTORES - CLSFABRICANTE                                とのーー]
        public clsFabricante(clsSessao objSessao)
            : base(objSessao) { }

        public clsFabricante(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public clsFabricante(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }
        #endregion

        #region [との MÉTODOS PUBLICOS - CLSFABRICANTE                            とのーー]
        public void Salvar()
        {
            // ----> Criando Stored_Procedure
            Stored_Procedure qrySP;

            if (String.IsNullOrWhiteSpace(this.myID))
            {
                qrySP = new Stored_Procedure("sp_clsFabricante_Salvar_Inserir");
                // The insert procedure reports the new key through a VarChar(6) return parameter,
                // which is read from Retorno_Valor after execution.
                qrySP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.VarChar, 6);
            }
            else
            {
                qrySP = new Stored_Procedure("sp_clsFabricante_Salvar_Atualizar");
                // On update the existing key identifies the row; no return parameter is registered
                // on this path.
                qrySP.Adicionar_Parametro("@fact_pkey", System.Data.SqlDbType.Char, this.myID);
            }

            // Both procedures receive the same six value parameters after their branch-specific
            // key parameter; Codigo is not among them.
            qrySP.Adicionar_Parametro("@fact_desc", System.Data.SqlDbType.VarChar, this.myRazao_Social);
            qrySP.Adicionar_Parametro("@fact_alia", System.Data.SqlDbType.VarChar, this.myFantasia);
            qrySP.Adicionar_Parametro("@fact_phon", System.Data.SqlDbType.VarChar, this.myTelefone);
            qrySP.Adicionar_Parametro("@fact_fax", System.Data.SqlDbType.VarChar, this.myFax);
            qrySP.Adicionar_Parametro("@fact_inet_addr", System.Data.SqlDbType.VarChar, this.myInternet);
            qrySP.Adicionar_Parametro("@fact_inet_mail", System.Data.SqlDbType.VarChar, this.myEmail);

            // ----> Executando Stored procedure
            try
            {
                myConexao.Executar_Stored_Procedure(qrySP); // ----> Consulta no banco de dados    
            }
            catch (Exception ex)
            {
                // If the call fails, the translated exception leaves the method before the ID
                // assignment below, so a failed insert leaves ID blank.
                throw Erros.Traduzir_Erro(ex);
            }

            // This is true only on the insert path. Storing the returned key here means a second
            // Salvar call on the same object updates instead of inserting again.
            if (String.IsNullOrWhiteSpace(this.myID))
            {
                this.myID = qrySP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public Boolean Excluir()
        {
            // ----> Objeto Stored_Procedure
            Stored_Procedure qrySP;

            // A blank or whitespace ID is rejected before any database call.
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            qrySP = new Stored_Procedure("sp_clsFabricante_Excluir_ID");
            qrySP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, this.ID);

            // ----> Executando Stored procedure
            try
            {
                myConexao.Executar_Stored_Procedure(qrySP); // ----> Consulta no banco de dados    
                // Failure throws instead of returning false, so a normal return from this method
                // is always true.
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public bool Carregar()
        {
            // ----> Objeto Stored_Procedure
            Stored_Procedure qrySP;

            // Here ID is trimmed and compared with an empty string, so myID must not be null at
            // this point.
            if (myID.Trim() == String.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            qrySP = new Stored_Procedure("sp_EVRANO_clsFabricante_Carregar_ID");
            qrySP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, myID);

            // ----> Executando Stored procedure

            try
            {
                // The DataSet return type is requested so that Retorno_DataSet exposes Tables[0]
                // to read below.
                myConexao.Carregar_Stored_Procedure(qrySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); // ----> Consulta no banco de dados    
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // If no row matches, fields and myCarregado keep their previous values and the method
            // returns false.
            if (qrySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Preenchendo dados da entidade:
                this._Carregar_Campos(qrySP.Retorno_DataSet);
            }

            Boolean bRetorno = (qrySP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The row count is captured into bRetorno before the DataSet is disposed.
            qrySP.Retorno_DataSet.Dispose();
            qrySP = null;
            return bRetorno;
        }

        public bool Carregar_Para_Persistencia()
        {
            // ----> Objeto Stored_Procedure
            Stored_Procedure qrySP;

            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            qrySP = new Stored_Procedure("sp_clsFabricante_Carregar_Descricao");
            // Only fact_code and fact_alia are read back from this procedure; the other fields are
            // left as they were.
            qrySP.Adicionar_Parametro("@fact_pkey", System.Data.SqlDbType.Char, ID);

            // ----> Executando Stored procedure
            try
            {
                myConexao.Carregar_Stored_Procedure(qrySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); // ----> Consulta no banco de dados
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (qrySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // ----> Preenchendo dados da entidade:
                myCarregado = true;
                // myCarregado becomes true here even though only Codigo and Fantasia are
                // refreshed.
                Codigo = qrySP.Retorno_DataSet.Tables[0].Rows[0]["fact_code"].ToString().Trim();
                myFantasia = qrySP.Retorno_DataSet.Tables[0].Rows[0]["fact_alia"].ToString().Trim();
            }

            Boolean bRetorno = qrySP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            qrySP.Retorno_DataSet.Dispose();
            qrySP = null;
            return bRetorno;
        }
        /// <summary>
        /// Reads only row 0, so callers must first check that at least one row exists. fact_pkey is
        /// copied without Trim, while every other column is trimmed.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //Preenchendo dados da entidade:
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["fact_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["fact_code"].ToString().Trim();
            myRazao_Social = dsQry.Tables[0].Rows[0]["fact_desc"].ToString().Trim();
            myFantasia = dsQry.Tables[0].Rows[0]["fact_alia"].ToString().Trim();
            myTelefone = dsQry.Tables[0].Rows[0]["fact_phon"].ToString().Trim();
            myFax = dsQry.Tables[0].Rows[0]["fact_fax"].ToString().Trim();
            myInternet = dsQry.Tables[0].Rows[0]["fact_inet_addr"].ToString().Trim();
            myEmail = dsQry.Tables[0].Rows[0]["fact_inet_mail"].ToString().Trim();
        }
        /// <summary>
        /// Static, with no try/catch: exceptions reach the caller untranslated. The caller receives
        /// the DataSet and is responsible for disposing it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // ----> Objeto Stored_Procedure
            Stored_Procedure qrySP;

            qrySP = new Stored_Procedure("sp_clsFabricante_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(qrySP);
            return qrySP.Retorno_DataSet;
        }
        #endregion
    }
}
