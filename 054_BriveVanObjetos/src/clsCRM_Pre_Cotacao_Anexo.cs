/*
 * Maps one attachment row belonging to a clsCRM_Pre_Cotacao record onto this object through stored
 * procedures: it loads by its own ID or by parent key plus path, file and extension, inserts a new
 * row, and deletes one. Both load methods pass the result to _Carregar_Campos, which reads only
 * the first row of the first table. The parent is held two ways: the string key myCpcan_crmpc_id,
 * which every database call uses, and a cached object built from that key on first read. Database
 * errors are rethrown after passing through Erros.Traduzir_Erro.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    public class clsCRM_Pre_Cotacao_Anexo : ClasseBase
    {
        /// <summary>
        /// Lazy parent lookup: the first read with a non-blank key and no cached object loads the
        /// parent and caches it, and later reads return that cache until the setter or
        /// _Carregar_Campos replaces it. A blank key returns null without touching the database.
        /// </summary>
        public clsCRM_Pre_Cotacao CRM_Pre_Cotacao
        {
            get
            {
                if (myCRM_Pre_Cotacao == null && !myCpcan_crmpc_id.IsNullOrWhiteSpace())
                {
                    // With this object's connection open, the parent is built on that same
                    // connection and the connection is left open for the caller.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCRM_Pre_Cotacao = new clsCRM_Pre_Cotacao(mySessao, myConexao);
                        myCRM_Pre_Cotacao.ID = myCpcan_crmpc_id;
                        myCRM_Pre_Cotacao.Carregar();
                    }
                    else
                    {
                        // Otherwise the parent gets its own connection from the connection string,
                        // which is closed right after the load so it is not left open.
                        myCRM_Pre_Cotacao = new clsCRM_Pre_Cotacao(mySessao, myConexao.String_Conexao);
                        myCRM_Pre_Cotacao.ID = myCpcan_crmpc_id;
                        myCRM_Pre_Cotacao.Carregar();
                        myCRM_Pre_Cotacao.Conexao.Fechar();
                    }
                }
                return myCRM_Pre_Cotacao;
            }
            // Keeps the key in step with the object: a non-null value copies its ID into
            // myCpcan_crmpc_id and null blanks the key, so Inserir and Carregar_Por_Caminho then
            // use the new parent.
            set
            {
                myCRM_Pre_Cotacao = value;
                if (value != null)
                    myCpcan_crmpc_id = myCRM_Pre_Cotacao.ID;
                else
                    myCpcan_crmpc_id = string.Empty;
            }
        }

        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Parent foreign key as a string, sent to the procedures as an Int parameter;
        /// myCRM_Pre_Cotacao is only a cache built from it.
        /// </summary>
        private string myCpcan_crmpc_id = string.Empty;
        private clsCRM_Pre_Cotacao myCRM_Pre_Cotacao = null;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        

        public clsCRM_Pre_Cotacao_Anexo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCRM_Pre_Cotacao_Anexo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCRM_Pre_Cotacao_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Loads by ID and returns true when the procedure returned at least one row; on false the
        /// fields keep their previous values. A blank ID throws before any database call.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oSp = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Anexo_Carregar_ID");
            oSp.Adicionar_Parametro("@cpcan_id", SqlDbType.Int, ID);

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

            // The row count is taken before the DataSet is disposed, because the result must be
            // read while the set is still live.
            bool carregado = (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            oSp.Retorno_DataSet.Dispose();
            oSp = null;

            return carregado;
        }

        /// <summary>
        /// Looks up an attachment by parent key, path, file name and extension instead of by ID.
        /// The checks run in the order parent key, Arquivo, Extensao, Caminho, and the first blank
        /// one throws.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (string.IsNullOrWhiteSpace(myCpcan_crmpc_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pedido_Compra"));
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

            Stored_Procedure oSp = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Anexo_Carregar_Por_Caminho");
            oSp.Adicionar_Parametro("@cpcan_crmpc_id", SqlDbType.Int, myCpcan_crmpc_id);
            oSp.Adicionar_Parametro("@cpcan_caminho", SqlDbType.VarChar, Caminho);
            oSp.Adicionar_Parametro("@cpcan_arquivo", SqlDbType.VarChar, Arquivo);
            oSp.Adicionar_Parametro("@cpcan_extensao", SqlDbType.VarChar, Extensao);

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
        /// Copies the first row into the fields, replacing both ID and the parent key, then nulls
        /// the cached parent so the next read of CRM_Pre_Cotacao reloads it for the new key.
        /// Columns are read by name with ToString, so a DBNull column becomes an empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cpcan_id"].ToString();
            myCpcan_crmpc_id = dsQry.Tables[0].Rows[0]["cpcan_crmpc_id"].ToString();
            myCRM_Pre_Cotacao = null;
            Caminho = dsQry.Tables[0].Rows[0]["cpcan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["cpcan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["cpcan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["cpcan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["cpcan_observacoes"].ToString();
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Inserts a row from the current fields; only Caminho and Arquivo are checked here, and
        /// the parent key, Extensao, Descricao and Observacoes are sent as they are, even when
        /// empty.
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

            Stored_Procedure oSp = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Anexo_Inserir");
            oSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            oSp.Adicionar_Parametro("@cpcan_crmpc_id", SqlDbType.Int, myCpcan_crmpc_id);
            oSp.Adicionar_Parametro("@cpcan_caminho", SqlDbType.VarChar, Caminho);
            oSp.Adicionar_Parametro("@cpcan_arquivo", SqlDbType.VarChar, Arquivo);
            oSp.Adicionar_Parametro("@cpcan_extensao", SqlDbType.VarChar, Extensao);
            oSp.Adicionar_Parametro("@cpcan_descricao", SqlDbType.VarChar, Descricao);
            oSp.Adicionar_Parametro("@cpcan_observacoes", SqlDbType.VarChar, Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
                // The procedure's return value @chave becomes the new ID, so Carregar and Excluir
                // can be called on this object right after a successful insert.
                ID = oSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes the row with this ID; a blank ID throws, and the object's fields are left
        /// unchanged after the call.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oSp = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Anexo_Excluir");
            oSp.Adicionar_Parametro("@cpcan_id", SqlDbType.Int, ID);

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
