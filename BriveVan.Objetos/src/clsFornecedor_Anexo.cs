/*
 * Keeps one attachment record of a supplier, read and written through stored procedures on the
 * connection held by ClasseBase. Carregar finds the record by ID and Carregar_Por_Caminho finds it
 * by supplier key plus path, file name and extension; both copy the first result row into the
 * properties through _Carregar_Campos and return whether a row came back. Inserir stores a new
 * record and takes the generated key as ID, and Excluir deletes by ID. The related supplier is
 * held as a key string and is only loaded from the database when Fornecedor is read.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsFornecedor_Anexo : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Cached supplier object; it stays null until Fornecedor is read or assigned, and
        /// _Carregar_Campos resets it so the next read follows the newly loaded key.
        /// </summary>
        private clsFornecedor myFornecedor = null;
        public clsFornecedor Fornecedor
        {
            get
            {
                // The supplier is only loaded when nothing is cached and a key exists; with an
                // empty key the getter returns null and makes no database call.
                if (myFornecedor == null && !this.myForan_dist_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection is shared with the supplier so its query runs on the same
                    // connection as this object.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myForan_dist_fkey;
                        // The result of Carregar is not checked, so a supplier object is cached
                        // and returned whether or not the lookup found a row.
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        // With the connection closed, the supplier gets its own connection from
                        // the same connection string, and that connection is closed right after
                        // loading.
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myForan_dist_fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }
                return myFornecedor;
            }
            set
            {
                // Assigning keeps the object and the key in step; assigning null also clears the
                // key, so the getter will not load a supplier again.
                myFornecedor = value;
                if (value != null)
                    myForan_dist_fkey = myFornecedor.ID;
                else
                    myForan_dist_fkey = string.Empty;
            }
        }

        public string ID { get; set; } = string.Empty;
        private string myForan_dist_fkey = string.Empty;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region Construtores

        public clsFornecedor_Anexo(clsSessao objSessao) : base(objSessao) { }
        public clsFornecedor_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsFornecedor_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        /// <summary>
        /// Throws a translated CampoNaoPreenchido error when ID is blank; ID goes to the procedure
        /// as an Int parameter, so it must be numeric text such as "42".
        /// </summary>
        public bool Carregar()
        {
            //valida
            if (string.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            //carrega
            CALTARIX.Stored_Procedure cmd = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Anexo_Carregar_ID");
            cmd.Adicionar_Parametro("@foran_id", SqlDbType.Int, this.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(cmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // With no matching row the properties keep their current values and the method returns
            // false.
            if (cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
                this._Carregar_Campos(cmd.Retorno_DataSet);

            //limpa memória
            bool bRetorno = cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after the row count has been read and the fields
            // copied.
            cmd.Retorno_DataSet.Dispose();
            cmd = null;
            return bRetorno;
        }

        /// <summary>
        /// All four lookup values must be set, checked in the order supplier, file, extension,
        /// path, and the first blank one raises the error; Descricao and Observacoes play no part
        /// in the match.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            //valida
            if (myForan_dist_fkey.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Fornecedor"));
            if (string.IsNullOrWhiteSpace(this.Arquivo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            if (string.IsNullOrWhiteSpace(this.Extensao))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            if (string.IsNullOrWhiteSpace(this.Caminho))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));

            //carrega
            CALTARIX.Stored_Procedure cmd = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Anexo_Carregar_Por_Caminho");
            cmd.Adicionar_Parametro("@foran_dist_fkey", SqlDbType.Char, this.myForan_dist_fkey);
            cmd.Adicionar_Parametro("@foran_caminho", SqlDbType.VarChar, this.Caminho);
            cmd.Adicionar_Parametro("@foran_arquivo", SqlDbType.VarChar, this.Arquivo);
            cmd.Adicionar_Parametro("@foran_extensao", SqlDbType.VarChar, this.Extensao);
            try
            {
                myConexao.Carregar_Stored_Procedure(cmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
                this._Carregar_Campos(cmd.Retorno_DataSet);

            //limpa memória
            bool bRetorno = cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            cmd.Retorno_DataSet.Dispose();
            cmd = null;
            return bRetorno;
        }

        /// <summary>
        /// Reads only row 0, so callers must first check that the first table has a row; DBNull
        /// columns become empty strings through ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["foran_id"].ToString();
            myForan_dist_fkey = dsQry.Tables[0].Rows[0]["foran_dist_fkey"].ToString();
            // Clearing the cache makes the next Fornecedor read load the supplier for the key just
            // read, not an object left from earlier.
            myFornecedor = null;
            this.Caminho = dsQry.Tables[0].Rows[0]["foran_caminho"].ToString();
            this.Arquivo = dsQry.Tables[0].Rows[0]["foran_arquivo"].ToString();
            this.Extensao = dsQry.Tables[0].Rows[0]["foran_extensao"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["foran_descricao"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["foran_observacoes"].ToString();
        }

        /// <summary>
        /// Only Caminho and Arquivo are required; an empty supplier key, extension, description or
        /// notes is sent as an empty string, and an existing ID is not checked, so each call
        /// inserts a new record.
        /// </summary>
        public void Inserir()
        {
            //valida
            if (string.IsNullOrWhiteSpace(this.Caminho))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            if (string.IsNullOrWhiteSpace(this.Arquivo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));

            //insere
            CALTARIX.Stored_Procedure cmd = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Anexo_Inserir");
            // The return parameter @chave receives the key the procedure generates, which becomes
            // ID after the call.
            cmd.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            cmd.Adicionar_Parametro("@foran_dist_fkey", SqlDbType.Char, this.myForan_dist_fkey);
            cmd.Adicionar_Parametro("@foran_caminho", SqlDbType.VarChar, this.Caminho);
            cmd.Adicionar_Parametro("@foran_arquivo", SqlDbType.VarChar, this.Arquivo);
            cmd.Adicionar_Parametro("@foran_extensao", SqlDbType.VarChar, this.Extensao);
            cmd.Adicionar_Parametro("@foran_descricao", SqlDbType.VarChar, this.Descricao);
            cmd.Adicionar_Parametro("@foran_observacoes", SqlDbType.VarChar, this.Observacoes);
            try
            {
                myConexao.Executar_Stored_Procedure(cmd);            
                this.ID = cmd.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes by ID only; the properties, ID and the loaded flag are left as they were after
        /// deletion.
        /// </summary>
        public void Excluir()
        {
            //valida
            if (string.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            //exclui
            CALTARIX.Stored_Procedure cmd = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Anexo_Anexo_Excluir");
            cmd.Adicionar_Parametro("@foran_id", SqlDbType.Int, this.ID);
            try
            {
                myConexao.Executar_Stored_Procedure(cmd);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion
    }
}
