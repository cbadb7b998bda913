/*
 * Represents a bordero record that is saved and read through stored procedures on the connection
 * inherited from ClasseBase. Salvar inserts when ID is blank and keeps the key the procedure
 * returns; otherwise it updates the existing row. Carregar fetches the record by ID and hands the
 * first row to _Carregar_Campos, which fills every field, including Numero and Emissao, which have
 * no setters. The validating user is stored only as a key and becomes a clsUsuario object on the
 * first read of Usuario_Validacao.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;

namespace BriveVan.Objetos
{
    public class clsBordero : ClasseBase
    {
        #region Atributos

        /// <summary>
        /// A blank ID means the record is not stored yet: Salvar switches to insert, and Carregar
        /// refuses to run.
        /// </summary>
        private string myID                        = string.Empty;
        private string myNumero                    = string.Empty;
        private DateTime myEmissao;
        /// <summary>
        /// Key of the validating user. Salvar sends this key rather than the object; the setter and
        /// _Carregar_Campos keep it current.
        /// </summary>
        private string myBord_validacao_cuse_fkey  = string.Empty;
        /// <summary>
        /// Cache that the Usuario_Validacao getter fills on demand; it stays null while the key is
        /// empty.
        /// </summary>
        private clsUsuario myUsuario_Validacao     = null;
        private DateTime? myData_Validacao         = null;
        private string myObservacoes        = string.Empty;

        public string Observacoes { get { return myObservacoes; } set { myObservacoes = value; } }
        public clsUsuario Usuario_Validacao { get
            {
                // Loads only when nothing is cached and a key exists; with an empty key the getter
                // returns null.
                if( myUsuario_Validacao == null && myBord_validacao_cuse_fkey != string.Empty )
                {
                    // An open connection is reused. Otherwise the user gets its own connection
                    // built from the same connection string, and that connection is closed right
                    // after loading.
                    if( myConexao.Estado_Conexao == System.Data.ConnectionState.Open )
                    {
                        myUsuario_Validacao         = new clsUsuario( myConexao );
                        myUsuario_Validacao.ID      = myBord_validacao_cuse_fkey;
                        myUsuario_Validacao.Carregar();
                    }
                    else
                    {
                        myUsuario_Validacao         = new clsUsuario( myConexao.String_Conexao );
                        myUsuario_Validacao.ID      = myBord_validacao_cuse_fkey;
                        myUsuario_Validacao.Carregar();
                        myUsuario_Validacao.Conexao.Fechar();
                    }
                }
                return myUsuario_Validacao;
            }
            set
            {
                myUsuario_Validacao         = value;
                // Copies the ID so that the next Salvar sends the key of the user just assigned.
                myBord_validacao_cuse_fkey  = myUsuario_Validacao.ID;
            }
        }

        public DateTime? Data_Validacao
        {
            get { return myData_Validacao; }
            set { myData_Validacao = value; }
        }
        /// <summary>
        /// Read-only: only _Carregar_Campos fills it, and Salvar never sends it.
        /// </summary>
        public DateTime Emissao
        {
            get { return myEmissao; }
        }
        public string Numero
        {
            get { return myNumero; }
        }
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region Construtor

        public clsBordero( clsSessao objSessao ) : base( objSessao ) { }

        public clsBordero( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao ) { }

        public clsBordero( clsSessao objSessao, ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) { }

        #endregion

        #region Métodos

        public void Salvar()
        {
            Stored_Procedure objSP;
            // A blank ID selects insert, which declares @chave as an integer output for the new
            // key; otherwise the existing ID goes out as @bord_id.
            if( string.IsNullOrWhiteSpace( myID ) )
            {
                objSP = new Stored_Procedure( "sp_clsBordero_Salvar_Inserir" );
                objSP.Adicionar_Parametro_Retorno( "@chave", System.Data.SqlDbType.Int );
            }
            else
            {
                objSP = new Stored_Procedure( "sp_clsBordero_Salvar_Atualizar" );
                objSP.Adicionar_Parametro( "@bord_id", System.Data.SqlDbType.Int, myID, false );
            }

            // A null date and a blank user key are both sent as DBNull, so those columns are
            // stored as NULL rather than empty values.
            if( myData_Validacao != null ) objSP.Adicionar_Parametro( "@bord_data_validacao", System.Data.SqlDbType.DateTime, myData_Validacao, false );
            else objSP.Adicionar_Parametro( "@bord_data_validacao", System.Data.SqlDbType.DateTime, System.DBNull.Value, false );

            if( !string.IsNullOrWhiteSpace( myBord_validacao_cuse_fkey ) ) objSP.Adicionar_Parametro( "@bord_validacao_cuse_fkey", System.Data.SqlDbType.Char, myBord_validacao_cuse_fkey, false );
            else objSP.Adicionar_Parametro( "@bord_validacao_cuse_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false );

            objSP.Adicionar_Parametro( "@bord_memo", System.Data.SqlDbType.VarChar, myObservacoes, false );

            try
            {
                myConexao.Executar_Stored_Procedure( objSP );
            }
            catch( Exception e )
            {
                // Any database failure is rethrown through Erros.Traduzir_Erro. The ID stays blank
                // after a failed insert, so a retry inserts again.
                throw Erros.Traduzir_Erro( e );
            }

            // After an insert the returned key becomes the ID; for example, a return of 57 gives
            // ID "57", so the next Salvar updates that row.
            if( string.IsNullOrWhiteSpace( myID ) )
            {
                myID    = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }


        public bool Carregar()
        {
            // A blank ID throws before any database call is made.
            if( myID.Trim() == string.Empty )
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            Stored_Procedure objSP = new Stored_Procedure( "sp_clsBordero_Carregar_ID" );
            objSP.Adicionar_Parametro( "@ID", System.Data.SqlDbType.Char, myID, false );
            try
            {
                myConexao.Carregar_Stored_Procedure( objSP );
            }
            catch( Exception e )
            {
                throw Erros.Traduzir_Erro( e );
            }
            // With no row the fields keep their current values, and the method returns false.
            if( objSP.Retorno_DataSet.Tables[0].Rows.Count > 0 )
            {
                _Carregar_Campos( objSP.Retorno_DataSet );
            }


            var bCarregou = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bCarregou;
        }
        private void _Carregar_Campos( System.Data.DataSet dsQry )
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["bord_id"].ToString();
            myNumero = dsQry.Tables[0].Rows[0]["bord_docu_numb"].ToString();
            // bord_regi_date must hold a value, because Convert.ToDateTime throws on DBNull.
            myEmissao = Convert.ToDateTime( dsQry.Tables[0].Rows[0]["bord_regi_date"] );
            // DBNull becomes an empty string through ToString, so a missing validation date turns
            // into null instead of reaching Convert.ToDateTime.
            if( !string.IsNullOrWhiteSpace( dsQry.Tables[0].Rows[0]["bord_data_validacao"].ToString() ) ) myData_Validacao = Convert.ToDateTime( dsQry.Tables[0].Rows[0]["bord_data_validacao"] );
            else myData_Validacao = null;
            myBord_validacao_cuse_fkey      = dsQry.Tables[0].Rows[0]["bord_validacao_cuse_fkey"].ToString();
            myObservacoes                   = dsQry.Tables[0].Rows[0]["bord_memo"].ToString();
        }
        #endregion
    }
}
