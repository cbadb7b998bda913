/*
 * Represents a file attached to a customer, stored as path, file name and extension plus
 * description and notes. A record can be loaded by its numeric ID or found by the combination of
 * customer key, path, name and extension. Both routes fill the object through _Carregar_Campos.
 * Inserir writes a new row and takes the generated key as ID, and Excluir removes a row by ID. The
 * Cliente property turns the stored customer key into a loaded clsCliente on first read.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCliente_Anexo : ClasseBase
    {
        public clsCliente Cliente {
            get {
                // Loads only when nothing is cached and a customer key is set. Otherwise it
                // returns the cached object, or null.
                if (myCliente == null && !myClian_cust_fkey.IsNullOrWhiteSpace()) {
                    // An open shared connection is reused and left open. Otherwise the customer
                    // uses its own connection from the same string and closes it after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myClian_cust_fkey;
                        myCliente.Carregar();
                    }
                    else {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myClian_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set {
                myCliente = value;
                // Assigning a customer copies its ID into the key used by Inserir and
                // Carregar_Por_Caminho. Assigning null empties that key.
                if (value != null)
                    myClian_cust_fkey = myCliente.ID;
                else
                    myClian_cust_fkey = string.Empty;
            }
        }
        public string ID { get; set; } = string.Empty;
        private string myClian_cust_fkey = string.Empty;
        private clsCliente myCliente = null;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;


        public clsCliente_Anexo(clsSessao objSessao) : base(objSessao) {}
        public clsCliente_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao){ }
        public clsCliente_Anexo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) {}


        public bool Carregar() {
            if (String.IsNullOrWhiteSpace(ID)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure myQry = new CALTARIX.Stored_Procedure("sp_clsCliente_Anexo_Carregar_ID");
            // The parameter is named after the column and typed as Int, so ID should hold an
            // integer such as "7".
            myQry.Adicionar_Parametro("@clian_id", SqlDbType.Int, ID, false);
            try { myConexao.Carregar_Stored_Procedure(myQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); } catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); };
            // With no row, the properties stay unchanged and false is returned.
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(myQry.Retorno_DataSet);
            }
            bool bResult = myQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myQry.Retorno_DataSet.Dispose();
            myQry = null;
            return bResult;
        }

        public bool Carregar_Por_Caminho() {
            // All four lookup values are required before querying. Description and notes play no
            // part in finding the row.
            if (myClian_cust_fkey.IsNullOrWhiteSpace()) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Cliente"));
            }

            if (string.IsNullOrWhiteSpace(Arquivo)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }
            if (string.IsNullOrWhiteSpace(Extensao)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Extensao"));
            }
            if (string.IsNullOrWhiteSpace(Caminho)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            }

            CALTARIX.Stored_Procedure myQry = new CALTARIX.Stored_Procedure("sp_clsCliente_Anexo_Carregar_Por_Caminho");

            // The customer key is typed Char, unlike the path, name and extension, which are sent
            // as VarChar.
            myQry.Adicionar_Parametro("@clian_cust_fkey", SqlDbType.Char, myClian_cust_fkey, false);
            myQry.Adicionar_Parametro("@clian_caminho", SqlDbType.VarChar, Caminho, false);
            myQry.Adicionar_Parametro("@clian_arquivo", SqlDbType.VarChar, Arquivo, false);
            myQry.Adicionar_Parametro("@clian_extensao", SqlDbType.VarChar, Extensao, false);
            try { myConexao.Carregar_Stored_Procedure(myQry, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); } catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); };
            // A match overwrites every property, including ID, with the stored row. No match
            // returns false and keeps the values used for the search.
            if (myQry.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(myQry.Retorno_DataSet);
            }
            bool bResult = myQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myQry.Retorno_DataSet.Dispose();
            myQry = null;
            return bResult;
        }

        private void _Carregar_Campos(DataSet dsQry) {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["clian_id"].ToString();
            myClian_cust_fkey = dsQry.Tables[0].Rows[0]["clian_cust_fkey"].ToString();
            // This sets the field rather than the property, so the key just read survives. The
            // next Cliente read then loads the customer for that key.
            myCliente = null;
            Caminho = dsQry.Tables[0].Rows[0]["clian_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["clian_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["clian_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["clian_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["clian_observacoes"].ToString();
        }

        private void Salvar() {
        }


        public void Inserir() {
            // Only path and file name are required. The customer key and extension are not checked
            // here and go to the procedure as they are.
            if (string.IsNullOrWhiteSpace(Caminho)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            }
            if (string.IsNullOrWhiteSpace(Arquivo)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }

            CALTARIX.Stored_Procedure myQry = new CALTARIX.Stored_Procedure("sp_clsCliente_Anexo_Inserir");
            // This return parameter receives the key generated for the new row and is read back
            // after execution.
            myQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            myQry.Adicionar_Parametro("@clian_cust_fkey", SqlDbType.Char, myClian_cust_fkey, false);
            myQry.Adicionar_Parametro("@clian_caminho", SqlDbType.VarChar, Caminho, false);
            myQry.Adicionar_Parametro("@clian_arquivo", SqlDbType.VarChar, Arquivo, false);
            myQry.Adicionar_Parametro("@clian_extensao", SqlDbType.VarChar, Extensao, false);
            myQry.Adicionar_Parametro("@clian_descricao", SqlDbType.VarChar, Descricao, false);
            myQry.Adicionar_Parametro("@clian_observacoes", SqlDbType.VarChar, Observacoes, false);
            try {
                myConexao.Executar_Stored_Procedure(myQry);
                // ID and the loaded flag change only after the procedure succeeds. On failure the
                // object keeps its previous ID.
                ID = myQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }
        }

        public void Excluir() {
            // Deletes by ID only. The object's other properties are left as they were after the
            // call.
            if (string.IsNullOrWhiteSpace(ID)) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure myQry = new CALTARIX.Stored_Procedure("sp_clsCliente_Anexo_Anexo_Excluir");
            myQry.Adicionar_Parametro("@clian_id", SqlDbType.Int, ID, false);
            try { myConexao.Executar_Stored_Procedure(myQry); } catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); };
        }
    }
}
