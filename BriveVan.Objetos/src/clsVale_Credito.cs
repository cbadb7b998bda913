/*
 * Represents a credit voucher with a string ID sent as an integer parameter, and gives lazy access
 * to its customer. Carregar fetches a row through a stored procedure, and _Carregar_Campos copies
 * it, storing only the customer key. The Cliente getter loads the customer from that key on first
 * read. Salvar inserts when ID is blank and takes the new key from the procedure's return value;
 * otherwise it updates Observacoes by ID. Numero and Emissao have private setters and change only
 * through loading.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsVale_Credito : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Numero { get; private set; } = string.Empty;
        public DateTime Emissao { get; private set; } = DateTime.MinValue;
        public String Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Cached customer. It stays null until Cliente is first read or set, and each load resets
        /// it so the customer is fetched again for the new key.
        /// </summary>
        private clsCliente myCliente;
        public clsCliente Cliente
        {
            get
            {
                // Loads only when nothing is cached and a customer key is known. With an empty key
                // the getter returns null.
                if (myCliente == null && !myVlcrd_cust_fkey.IsNullOrWhiteSpace())
                {
                    // With an open connection the customer shares it. Otherwise the customer gets
                    // its own connection from the connection string, and that connection is closed
                    // right after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myVlcrd_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myVlcrd_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            // Setting a customer copies its ID into the key used by the insert path of Salvar.
            // Setting null clears the key.
            set
            {
                myCliente = value;
                if (value != null)
                {
                    myVlcrd_cust_fkey = myCliente.ID;
                }
                else
                {
                    myVlcrd_cust_fkey = String.Empty;
                }
            }
        }
        /// <summary>
        /// Customer key, read from vlcrd_cust_fkey or copied from the assigned Cliente. Only the
        /// insert branch of Salvar sends it.
        /// </summary>
        private String myVlcrd_cust_fkey = String.Empty;

        public clsVale_Credito(clsSessao objSessao) : base(objSessao) { }
        public clsVale_Credito(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsVale_Credito(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// A blank or whitespace ID is rejected before any database call. The result is true only
        /// when the procedure returns a row.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objRegistro = new Stored_Procedure("sp_clsVale_Credito_Carregar_ID");

            objRegistro.Adicionar_Parametro("@vlcrd_id", SqlDbType.Int, this.ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objRegistro, ConexaoSqlClient.eTipo_Retorno_SP.RetornoDataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            if (objRegistro.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objRegistro.Retorno_DataSet);
            }

            bool output = objRegistro.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objRegistro.Retorno_DataSet.Dispose();
            objRegistro = null;

            return output;
        }

        /// <summary>
        /// Emissao goes through Convert.ToDateTime, so a DBNull in vlcrd_emissao throws here.
        /// myCliente is cleared last so the next read of Cliente loads the customer for the key
        /// just read.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["vlcrd_id"].ToString();
            this.Numero = dsQry.Tables[0].Rows[0]["vlcrd_identificacao"].ToString();
            this.Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["vlcrd_emissao"]);
            this.Observacoes = dsQry.Tables[0].Rows[0]["vlcrd_observacoes"].ToString();
            this.myVlcrd_cust_fkey = dsQry.Tables[0].Rows[0]["vlcrd_cust_fkey"].ToString();

            myCliente = null;
        }

        /// <summary>
        /// Chooses insert or update by whether ID is blank. An insert sends the customer key and
        /// the session ID, an update sends only ID, and both send Observacoes.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objRegistro;
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objRegistro = new Stored_Procedure("sp_clsVale_Credito_Inserir");
                // The new key comes back through the return parameter @chave and is read from
                // Retorno_Valor after execution.
                objRegistro.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objRegistro.Adicionar_Parametro("@vlcrd_cust_fkey", SqlDbType.Char, this.myVlcrd_cust_fkey, false);
                objRegistro.Adicionar_Parametro("@vlcrd_criacao_sessa_id", SqlDbType.Int, this.mySessao.ID, false);
            }
            else
            {
                objRegistro = new Stored_Procedure("sp_clsVale_Credito_Atualizar");
                objRegistro.Adicionar_Parametro("@vlcrd_id", SqlDbType.Int, ID, false);
            }
            objRegistro.Adicionar_Parametro("@vlcrd_observacoes", SqlDbType.VarChar, this.Observacoes, false);
           
            try
            {
                myConexao.Executar_Stored_Procedure(objRegistro);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }
            // ID has not changed since the branch above, so this test is true only on the insert
            // path. There a returned key of 42 becomes ID "42", and the object counts as loaded.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                ID = objRegistro.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
    }
}
