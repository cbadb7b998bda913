/*
 * Loads one payment-type record of a bank by numeric ID from a stored procedure and holds its
 * code, description and bank key. Carregar checks ID, runs the query and copies the first row
 * through _Carregar_Campos. The Banco property resolves the key into a clsBanco on first read and
 * keeps it until the key is replaced.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCNAB_Sispag_Tipo_Pagamento : ClasseBase
    {
        public clsBanco Banco {
            get {
                // With no key, the getter returns null and runs no query. A cached bank is
                // returned as is.
                if (myBanco == null && !string.IsNullOrWhiteSpace(myBank_fkey)) {
                    // Connection state decides ownership. A shared open connection stays with the
                    // caller, while a connection built from the string is closed by this getter
                    // after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myBanco = new clsBanco(mySessao, myConexao);
                        myBanco.ID = myBank_fkey;
                        myBanco.Carregar();
                    }
                    else {
                        myBanco = new clsBanco(mySessao, myConexao.String_Conexao);
                        myBanco.ID = myBank_fkey;
                        myBanco.Carregar();
                        myBanco.Conexao.Fechar();
                    }
                }
                return myBanco;
            }
            set {
                myBanco = value;
                // Setting a bank records its ID as the key. Setting null clears the key, which
                // _Carregar_Campos relies on to drop a stale bank.
                if (value != null)
                    myBank_fkey = myBanco.ID;
                else
                    myBank_fkey = string.Empty;
            }
        }
        public string ID { get; set; } = string.Empty;
        private string myBank_fkey = string.Empty;
        private clsBanco myBanco = null;
        public string Codigo { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;


        public clsCNAB_Sispag_Tipo_Pagamento(clsSessao objSessao) : base(objSessao) {}
        public clsCNAB_Sispag_Tipo_Pagamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao){ }
        public clsCNAB_Sispag_Tipo_Pagamento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) {}


        public bool Carregar() {
            // Validation comes first, so a blank ID never reaches the database.
            if (String.IsNullOrWhiteSpace(ID)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure myQry = new CALTARIX.Stored_Procedure("sp_clsCNAB_Sispag_Tipo_Pagamento_Carregar_ID");
            // The string ID is bound as an Int value, so it should contain an integer such as "3".
            myQry.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
            try { myConexao.Carregar_Stored_Procedure(myQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); } catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); };
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(myQry.Retorno_DataSet);
            }
            bool bResult = myQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // Releases the DataSet once its row count has been taken and the fields copied.
            myQry.Retorno_DataSet.Dispose();
            myQry = null;
            return bResult;
        }

        private void _Carregar_Campos(DataSet dsQry) {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cnstp_id"].ToString();
            // This must come before the key assignment below, since the setter empties
            // myBank_fkey.
            Banco = null;
            myBank_fkey = dsQry.Tables[0].Rows[0]["cnstp_bank_fkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["cnstp_codigo"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["cnstp_descricao"].ToString();
        }
    }
}
