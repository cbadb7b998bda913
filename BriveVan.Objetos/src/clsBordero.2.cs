/*
 * Reads and writes one clsBordero record through stored procedures on the ClasseBase connection.
 * Salvar inserts when ID is blank, taking the new key from the @chave return value, and otherwise
 * updates. It writes only the validation date, the validating user and the notes. Numero and
 * Emissao come only from the database and are read-only here. Usuario_Validacao is resolved lazily
 * from the stored user key and then cached.
 */
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsBordero : ClasseBase
    {
        /// <summary>
        /// Blank until loaded or first saved, and Salvar chooses insert or update based on it.
        /// </summary>
        private String myID = String.Empty;
        private String myNumero = String.Empty;

        public String Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        private String myBord_validacao_cuse_fkey = String.Empty;
        private clsUsuario myUsuario_Validacao = null;
        public clsUsuario Usuario_Validacao
        {
            get
            {
                // Loaded once from the stored user key and then cached. clsUsuario is built
                // without the session. It reuses an open connection, or else opens its own from
                // the connection string and closes it after loading.
                if ((myUsuario_Validacao == null))
                {
                    if ((myBord_validacao_cuse_fkey != String.Empty))
                    {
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
                }
                return myUsuario_Validacao;
            }
            set
            {
                // Copies the user's ID into the key that Salvar writes to
                // @bord_validacao_cuse_fkey.
                myUsuario_Validacao = value;
                myBord_validacao_cuse_fkey = myUsuario_Validacao.ID;
            }
        }

        /// <summary>
        /// Stays DateTime.MinValue until Carregar reads bord_regi_date, and Salvar never sends it.
        /// </summary>
        private DateTime myEmissao;
        private DateTime? myData_Validacao;
        public DateTime? Data_Validacao
        {
            get { return myData_Validacao; }
            set { myData_Validacao = value; }
        }

        private String myObservacoes = String.Empty;
        public DateTime Emissao
        {
            get { return myEmissao; }
        }

        /// <summary>
        /// Filled only from bord_docu_numb on load, so it is empty on a new, unsaved object.
        /// </summary>
        public String Numero
        {
            get { return myNumero; }
        }

        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public clsBordero(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsBordero(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsBordero(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure SP;
            if (String.IsNullOrWhiteSpace(myID))
            {
                SP = new CALTARIX.Stored_Procedure("sp_clsBordero_Salvar_Inserir");
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                SP = new CALTARIX.Stored_Procedure("sp_clsBordero_Salvar_Atualizar");
                SP.Adicionar_Parametro("@bord_id", SqlDbType.Int, myID);
            }
            // A missing validation date and a blank user key are both sent as DBNull, so clearing
            // them and saving stores NULL.
            if (myData_Validacao.HasValue)
                SP.Adicionar_Parametro("@bord_data_validacao", SqlDbType.DateTime, myData_Validacao);
            else
                SP.Adicionar_Parametro("@bord_data_validacao", SqlDbType.DateTime, DBNull.Value);
            if (!String.IsNullOrWhiteSpace(myBord_validacao_cuse_fkey))
                SP.Adicionar_Parametro("@bord_validacao_cuse_fkey", SqlDbType.Char, myBord_validacao_cuse_fkey);
            else
                SP.Adicionar_Parametro("@bord_validacao_cuse_fkey", SqlDbType.Char, DBNull.Value);
            SP.Adicionar_Parametro("@bord_memo", SqlDbType.VarChar, myObservacoes);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro( ex);
            }
            // Only an insert assigns the returned key to ID. Every later Salvar updates that row.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        public Boolean Carregar()
        {
            if (myID.Trim() == String.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro( new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_clsBordero_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro( ex);
            }
            // Only a found row updates the fields, and the return value tells the caller whether
            // the ID exists.
            if ((SP.Retorno_DataSet.Tables[0].Rows.Count > 0))
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            Boolean Existe = (SP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return Existe;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["bord_id"].ToString();
            myNumero = dsQry.Tables[0].Rows[0]["bord_docu_numb"].ToString();
            // Convert.ToDateTime throws on DBNull, so bord_regi_date must be non-null in the
            // loaded row.
            myEmissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bord_regi_date"]);
            // DBNull converts to an empty string, which maps a NULL validation date back to null.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["bord_data_validacao"].ToString()))
                myData_Validacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["bord_data_validacao"]);
            else
                myData_Validacao = null;
            myBord_validacao_cuse_fkey = dsQry.Tables[0].Rows[0]["bord_validacao_cuse_fkey"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["bord_memo"].ToString();
        }
    }

}
