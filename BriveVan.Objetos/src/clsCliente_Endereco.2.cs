/*
 * Holds one customer address as strings: identification, street data, postal code, region, tax
 * number, reference point and coordinates. It inserts the address through a stored procedure. The
 * customer key is reached only through the Cliente property: assigning a customer sets the key
 * that Inserir requires, and reading Cliente loads and caches that customer on demand.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCliente_Endereco : ClasseBase
    {
        public clsCliente Cliente {
            get {
                // Nothing here loads an address row, so the key comes only from the setter. With
                // no key set, the getter returns null.
                if (myCliente == null && !myClend_cust_fkey.IsNullOrWhiteSpace()) {
                    // Reuses an open shared connection. Otherwise it opens a separate one from the
                    // connection string and closes it after the customer loads.
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myClend_cust_fkey;
                        myCliente.Carregar();
                    }
                    else {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myClend_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set {
                myCliente = value;
                // The key takes the assigned customer's ID at the moment of assignment. A later
                // change to that customer's ID is not reflected here.
                if (value != null)
                    myClend_cust_fkey = myCliente.ID;
                else
                    myClend_cust_fkey = string.Empty;
            }
        }
        public string ID { get; set; } = string.Empty;
        private string myClend_cust_fkey = string.Empty;
        private clsCliente myCliente = null;
        public string Identificacao { get; set; } = string.Empty;
        public string Logradouro { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public string Complemento { get; set; } = string.Empty;
        public string CEP { get; set; } = string.Empty;
        public string Bairro { get; set; } = string.Empty;
        public string Cidade { get; set; } = string.Empty;
        public string UF { get; set; } = string.Empty;
        public string Pais { get; set; } = string.Empty;
        public string CNPJ_CPF { get; set; } = string.Empty;
        public string Ponto_Referencia { get; set; } = string.Empty;
        public string Latitude { get; set; } = string.Empty;
        public string Longitude { get; set; } = string.Empty;


        public clsCliente_Endereco(clsSessao objSessao) : base(objSessao) {}
        public clsCliente_Endereco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao){ }
        public clsCliente_Endereco(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) {}


        private void Salvar() {
        }


        public void Inserir() {
            // Fails before any database work when no customer has been assigned.
            if (myClend_cust_fkey.IsNullOrWhiteSpace()) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Cliente"));
            }

            CALTARIX.Stored_Procedure myQry = new CALTARIX.Stored_Procedure("sp_clsCliente_Endereco_Inserir");
            myQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            myQry.Adicionar_Parametro("@clend_cust_fkey", SqlDbType.Char, myClend_cust_fkey, false);
            // Property and parameter names differ: Identificacao goes to @clend_nome, Logradouro
            // to @clend_adrr, UF to @clend_stat and Pais to @clend_coun.
            myQry.Adicionar_Parametro("@clend_nome", SqlDbType.VarChar, Identificacao, false);
            myQry.Adicionar_Parametro("@clend_adrr", SqlDbType.VarChar, Logradouro, false);
            myQry.Adicionar_Parametro("@clend_numb", SqlDbType.VarChar, Numero, false);
            myQry.Adicionar_Parametro("@clend_comp", SqlDbType.VarChar, Complemento, false);
            myQry.Adicionar_Parametro("@clend_zip", SqlDbType.VarChar, CEP, false);
            myQry.Adicionar_Parametro("@clend_neib", SqlDbType.VarChar, Bairro, false);
            myQry.Adicionar_Parametro("@clend_city", SqlDbType.VarChar, Cidade, false);
            myQry.Adicionar_Parametro("@clend_stat", SqlDbType.VarChar, UF, false);
            myQry.Adicionar_Parametro("@clend_coun", SqlDbType.VarChar, Pais, false);
            myQry.Adicionar_Parametro("@clend_cpf_cnpj", SqlDbType.VarChar, CNPJ_CPF, false);
            myQry.Adicionar_Parametro("@clend_ponto_referencia", SqlDbType.VarChar, Ponto_Referencia, false);
            // Coordinates are sent as text (VarChar), exactly as stored in Latitude and Longitude,
            // with no numeric parsing here.
            myQry.Adicionar_Parametro("@clend_latitude", SqlDbType.VarChar, Latitude, false);
            myQry.Adicionar_Parametro("@clend_longitude", SqlDbType.VarChar, Longitude, false);
            try {
                myConexao.Executar_Stored_Procedure(myQry);
                // The key the procedure returns in @chave becomes ID. ID and the loaded flag stay
                // unchanged if execution throws.
                ID = myQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }
        }
    }
}
