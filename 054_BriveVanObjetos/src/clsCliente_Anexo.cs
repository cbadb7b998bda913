/*
 * Maps one attachment row belonging to a clsCliente record onto this object through stored
 * procedures, with loading by ID or by client key plus path, file and extension, insertion, and
 * deletion. Loads hand their DataSet to _Carregar_Campos, which reads only the first row of the
 * first table. The client is kept as the string key myClian_cust_fkey, which every database call
 * uses, plus a cached clsCliente built from that key on first read. Database errors are rethrown
 * after passing through Erros.Traduzir_Erro.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    public class clsCliente_Anexo : ClasseBase
    {
        /// <summary>
        /// Lazy client lookup: it loads only when nothing is cached and the key is non-blank, and
        /// returns null for a blank key. The cached object stays until the setter assigns another
        /// or a load clears it.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if (myCliente == null && !myClian_cust_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection is shared with the client load and left open for the
                    // caller.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myClian_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        // With the connection not open, the client loads over its own connection
                        // from the connection string, which is then closed.
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myClian_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            // Setting a client copies its ID into the key, and setting null blanks the key, so the
            // next insert or path lookup uses whatever was set here.
            set
            {
                myCliente = value;
                if (value != null)
                    myClian_cust_fkey = myCliente.ID;
                else
                    myClian_cust_fkey = string.Empty;
            }
        }

        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Client foreign key, sent to the procedures as a Char parameter rather than Int.
        /// </summary>
        private string myClian_cust_fkey = string.Empty;
        private clsCliente myCliente = null;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        public clsCliente_Anexo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCliente_Anexo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCliente_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Loads by ID and returns whether a row came back; with no row the current field values
        /// stay as they were. A blank ID throws first.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oSp = new Stored_Procedure("sp_clsCliente_Anexo_Carregar_ID");
            oSp.Adicionar_Parametro("@clian_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSp.Retorno_DataSet);
            }

            // Counting rows before Dispose keeps the result readable while the DataSet is still
            // valid.
            bool carregado = (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            oSp.Retorno_DataSet.Dispose();
            oSp = null;

            return carregado;
        }

        /// <summary>
        /// Finds an attachment by client key, path, file name and extension. Validation order is
        /// client key, Arquivo, Extensao, Caminho, and the first blank one raises
        /// CampoNaoPreenchido_Exception through Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (myClian_cust_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Cliente"));
            }

            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            if (string.IsNullOrWhiteSpace(Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }

            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            Stored_Procedure oSp = new Stored_Procedure("sp_clsCliente_Anexo_Carregar_Por_Caminho");
            oSp.Adicionar_Parametro("@clian_cust_fkey", SqlDbType.Char, myClian_cust_fkey);
            oSp.Adicionar_Parametro("@clian_caminho", SqlDbType.VarChar, Caminho);
            oSp.Adicionar_Parametro("@clian_arquivo", SqlDbType.VarChar, Arquivo);
            oSp.Adicionar_Parametro("@clian_extensao", SqlDbType.VarChar, Extensao);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSp.Retorno_DataSet);
            }

            bool carregado = (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            oSp.Retorno_DataSet.Dispose();
            oSp = null;

            return carregado;
        }

        /// <summary>
        /// Fills every field from the first row, including ID and the client key, and drops the
        /// cached client so Cliente reloads for the key just read. A DBNull column turns into an
        /// empty string through ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["clian_id"].ToString();
            myClian_cust_fkey = dsQry.Tables[0].Rows[0]["clian_cust_fkey"].ToString();
            myCliente = null;
            Caminho = dsQry.Tables[0].Rows[0]["clian_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["clian_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["clian_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["clian_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["clian_observacoes"].ToString();
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Inserts a row from the current fields after checking only Caminho and Arquivo; the
        /// client key and the other text fields go out as they are, empty or not.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            Stored_Procedure oSp = new Stored_Procedure("sp_clsCliente_Anexo_Inserir");
            oSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            oSp.Adicionar_Parametro("@clian_cust_fkey", SqlDbType.Char, myClian_cust_fkey);
            oSp.Adicionar_Parametro("@clian_caminho", SqlDbType.VarChar, Caminho);
            oSp.Adicionar_Parametro("@clian_arquivo", SqlDbType.VarChar, Arquivo);
            oSp.Adicionar_Parametro("@clian_extensao", SqlDbType.VarChar, Extensao);
            oSp.Adicionar_Parametro("@clian_descricao", SqlDbType.VarChar, Descricao);
            oSp.Adicionar_Parametro("@clian_observacoes", SqlDbType.VarChar, Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
                // The @chave return value is stored as the new ID, which lets Carregar or Excluir
                // run next on this same object.
                ID = oSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes by ID after rejecting a blank one; the in-memory fields are not cleared.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oSp = new Stored_Procedure("sp_clsCliente_Anexo_Anexo_Excluir");
            oSp.Adicionar_Parametro("@clian_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

    }
}
